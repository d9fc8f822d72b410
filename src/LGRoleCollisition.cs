/*
 * Bounces a 2D rigidbody off whatever it touches. On contact, the velocity is mirrored about the
 * first contact normal and the object snaps to the contact point in the z = 0 plane. Its rotation
 * turns by the same angle as the velocity did.
 */
using UnityEngine;

public class LGRoleCollisition : MonoBehaviour
{
    private Rigidbody2D rigid;
    private RectTransform rect;

    // Use this for initialization
    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        Vector2 oldSpeed = rigid.velocity;
        Vector2 newSpeed = Vector2.Reflect(oldSpeed, collision.contacts[0].normal);
        ContactPoint2D contact = collision.contacts[0];
        rigid.velocity = newSpeed;//根据碰撞速度反射

        transform.position = new Vector3(contact.point.x, contact.point.y, 0);//根据碰撞点位置反射
        // World z is set to 0 first and then local z is zeroed. Under a parent with its own z
        // offset these differ, and the local value wins.
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(pos.x, pos.y, 0);

        // This turns the object by the angle the velocity turned. For example, (3,-4) off normal
        // (0,1) reflects to (3,4), since Reflect gives v - 2·dot(v,n)·n.
        Quaternion rotation = Quaternion.FromToRotation(oldSpeed, newSpeed);//根据碰撞反射
        transform.rotation = rotation * transform.rotation;
    }

}
