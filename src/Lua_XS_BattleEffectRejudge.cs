/*
 * Exposes the RENVEVIK.BattleEffectRejudge component to Lua as XS.BattleEffectRejudge, with one
 * method and one read-write field. reg passes a null constructor, so Lua cannot create instances,
 * and it names MonoBehaviour as the base type. Each wrapper gets the instance with checkSelf from
 * stack index 1.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_BattleEffectRejudge : LuaObject {

    public Lua_XS_BattleEffectRejudge() {
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetBattleSideB(IntPtr l) {
        try {
            RENVEVIK.BattleEffectRejudge self=(RENVEVIK.BattleEffectRejudge)checkSelf(l);
            {
                self.SetBattleSideB();
                pushValue(l,true);
            }
            // Only the success flag is pushed because SetBattleSideB returns nothing.
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_lstRejudgeItems(IntPtr l) {
        try {
            RENVEVIK.BattleEffectRejudge self=(RENVEVIK.BattleEffectRejudge)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.lstRejudgeItems);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_lstRejudgeItems(IntPtr l) {
        try {
            RENVEVIK.BattleEffectRejudge self=(RENVEVIK.BattleEffectRejudge)checkSelf(l);
            System.Collections.Generic.List<RENVEVIK.BattleEffectRejudge.RejudgeItem> v;
            checkType(l,2,out v);
            // Replaces the whole list reference with the one read from index 2 rather than
            // changing entries in place.
            self.lstRejudgeItems=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"XS.BattleEffectRejudge");
        addMember(l,SetBattleSideB);
        addMember(l,"lstRejudgeItems",get_lstRejudgeItems,set_lstRejudgeItems,true);
        createTypeMetatable(l,null, typeof(RENVEVIK.BattleEffectRejudge),typeof(UnityEngine.MonoBehaviour));
    }
}
