/*
 * Binds the RENVEVIK.BoneLookAtController component into Lua as XS.BoneLookAtController. It
 * exposes one instance method for appending a bending segment and one static helper that measures
 * an angle between two directions about an axis. It also provides getter and setter pairs for the
 * root transform, the segment list, the head look and up vectors, the look-at target and the
 * isPlaying flag. All wrappers push true before any result and turn exceptions into error(l,e).
 * There is no Lua constructor, so Lua cannot create an instance itself.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_BoneLookAtController : LuaObject {

    public Lua_XS_BoneLookAtController() {
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddSegment(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            RENVEVIK.BoneLookAtController.BendingSegment seg;
            // The segment is read from index 2, right after the instance at index 1, and handed to
            // AddSegment, and only the flag is returned.
            checkType(l,2,out seg);
            self.AddSegment(seg);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AngleAroundAxis_s(IntPtr l) {
        // The three vectors are declared before the try block, but reading them and the call both
        // sit inside it, so a bad argument is still reported through error.
        UnityEngine.Vector3 dirA;
        UnityEngine.Vector3 dirB;
        UnityEngine.Vector3 axis;
        try {
            // As a static helper it has no self, so dirA, dirB and axis occupy indexes 1 to 3 in
            // that order.
            checkType(l,1,out dirA);
            checkType(l,2,out dirB);
            checkType(l,3,out axis);
            float ret=RENVEVIK.BoneLookAtController.AngleAroundAxis(dirA,dirB,axis);
            pushValue(l,true);
            // The float angle follows the flag, giving Lua two return values.
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_rootNode(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.rootNode);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_rootNode(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            // Assigning rootNode from Lua replaces the Transform reference on the component
            // directly, and this wrapper recalculates nothing else.
            self.rootNode=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_segments(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.segments);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_segments(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            System.Collections.Generic.List<RENVEVIK.BoneLookAtController.BendingSegment> v;
            checkType(l,2,out v);
            // The setter replaces the entire segments reference with the list read from index 2.
            self.segments=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_headLookVector(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            pushValue(l,true);
            // Vector3 is a struct, so the value pushed here is a copy of the field at the moment
            // of the call. Editing it in Lua does not change the component until it is assigned
            // back through set_headLookVector.
            pushValue(l,self.headLookVector);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_headLookVector(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            self.headLookVector=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_headUpVector(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.headUpVector);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_headUpVector(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            // Same value semantics as headLookVector: the whole vector is overwritten with the one
            // read from index 2.
            self.headUpVector=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_lookAtTarget(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.lookAtTarget);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_lookAtTarget(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            // lookAtTarget stores a Vector3 value rather than an object reference, so a new target
            // takes effect only when a fresh vector is assigned.
            self.lookAtTarget=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_isPlaying(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            pushValue(l,true);
            // isPlaying comes back as the second value after the success flag.
            pushValue(l,self.isPlaying);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_isPlaying(IntPtr l) {
        try {
            RENVEVIK.BoneLookAtController self=(RENVEVIK.BoneLookAtController)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // isPlaying is read as a Boolean from index 2 and stored on the component as is.
            self.isPlaying=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"XS.BoneLookAtController");
        addMember(l,AddSegment);
        addMember(l,AngleAroundAxis_s);
        // Each named entry pairs a getter and a setter, so Lua reads and assignments of the field
        // call the matching wrapper.
        addMember(l,"rootNode",get_rootNode,set_rootNode,true);
        addMember(l,"segments",get_segments,set_segments,true);
        addMember(l,"headLookVector",get_headLookVector,set_headLookVector,true);
        addMember(l,"headUpVector",get_headUpVector,set_headUpVector,true);
        addMember(l,"lookAtTarget",get_lookAtTarget,set_lookAtTarget,true);
        addMember(l,"isPlaying",get_isPlaying,set_isPlaying,true);
        // A null constructor means Lua cannot create instances, and MonoBehaviour is passed as the
        // base type of this table.
        createTypeMetatable(l,null, typeof(RENVEVIK.BoneLookAtController),typeof(UnityEngine.MonoBehaviour));
    }
}
