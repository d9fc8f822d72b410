/*
 * Binds DynamicShadowProjector.DrawTargetObject to Lua through SLua, so scripts can call four of
 * its update methods and read or write twelve of its fields or properties. Every wrapper takes the
 * component from stack slot 1 via checkSelf, reads any argument from slot 2, and pushes true
 * first. Getters then push the value and return 2, while setters and methods return 1. reg
 * collects the cached delegates into the type table and finishes with createTypeMetatable, naming
 * MonoBehaviour as the base. Exceptions are caught in each wrapper, and the value of error is
 * returned instead of the exception propagating.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
[Preserve]
public class Lua_DynamicShadowProjector_DrawTargetObject : LuaObject {
    /// <summary>
    /// Each wrapper is wrapped in a LuaCSFunction once and stored statically. The getter and setter
    /// delegates are paired later in reg, one pair per Lua-visible name, so adding a property here
    /// also needs a matching addMember line there.
    /// </summary>
    static LuaCSFunction _SetCommandBufferDirty = new LuaCSFunction(SetCommandBufferDirty);
    static LuaCSFunction _UpdateCommandBuffer = new LuaCSFunction(UpdateCommandBuffer);
    static LuaCSFunction _UpdateMaterial = new LuaCSFunction(UpdateMaterial);
    static LuaCSFunction _UpdateTransform = new LuaCSFunction(UpdateTransform);
    static LuaCSFunction _get_shadowProjDiretion = new LuaCSFunction(get_shadowProjDiretion);
    static LuaCSFunction _set_shadowProjDiretion = new LuaCSFunction(set_shadowProjDiretion);
    static LuaCSFunction _get_shadowProjOffest = new LuaCSFunction(get_shadowProjOffest);
    static LuaCSFunction _set_shadowProjOffest = new LuaCSFunction(set_shadowProjOffest);
    static LuaCSFunction _get_shadowOffset = new LuaCSFunction(get_shadowOffset);
    static LuaCSFunction _set_shadowOffset = new LuaCSFunction(set_shadowOffset);
    static LuaCSFunction _get_target = new LuaCSFunction(get_target);
    static LuaCSFunction _set_target = new LuaCSFunction(set_target);
    static LuaCSFunction _get_targetDirection = new LuaCSFunction(get_targetDirection);
    static LuaCSFunction _set_targetDirection = new LuaCSFunction(set_targetDirection);
    static LuaCSFunction _get_renderChildren = new LuaCSFunction(get_renderChildren);
    static LuaCSFunction _set_renderChildren = new LuaCSFunction(set_renderChildren);
    static LuaCSFunction _get_layerMask = new LuaCSFunction(get_layerMask);
    static LuaCSFunction _set_layerMask = new LuaCSFunction(set_layerMask);
    static LuaCSFunction _get_textureAlignment = new LuaCSFunction(get_textureAlignment);
    static LuaCSFunction _set_textureAlignment = new LuaCSFunction(set_textureAlignment);
    static LuaCSFunction _get_updateFunction = new LuaCSFunction(get_updateFunction);
    static LuaCSFunction _set_updateFunction = new LuaCSFunction(set_updateFunction);
    static LuaCSFunction _get_followTarget = new LuaCSFunction(get_followTarget);
    static LuaCSFunction _set_followTarget = new LuaCSFunction(set_followTarget);
    static LuaCSFunction _get_shadowShader = new LuaCSFunction(get_shadowShader);
    static LuaCSFunction _set_shadowShader = new LuaCSFunction(set_shadowShader);
    static LuaCSFunction _get_replacementShaders = new LuaCSFunction(get_replacementShaders);
    static LuaCSFunction _set_replacementShaders = new LuaCSFunction(set_replacementShaders);
    /// <summary>
    /// MonoPInvokeCallback marks the method as callable from native Lua code under ahead-of-time
    /// compilation. Preserve keeps Unity's code stripping from removing it, since it is reached
    /// only through the delegate fields.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetCommandBufferDirty(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self = (DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            self.SetCommandBufferDirty();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            // Any exception thrown inside the try, whether from checkSelf or from the component
            // call, ends up here, and the wrapper returns whatever error returns.
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UpdateCommandBuffer(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self = (DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            self.UpdateCommandBuffer();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UpdateMaterial(IntPtr l) {
        // Slot 2 is read as a UnityEngine.Material and handed straight to UpdateMaterial. The
        // component in slot 1 must already be on the stack, which is why the argument index starts
        // at 2.
        try {
            DynamicShadowProjector.DrawTargetObject self = (DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Material a1;
            checkType(l,2,out a1);
            self.UpdateMaterial(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UpdateTransform(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self = (DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            self.UpdateTransform();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_shadowProjDiretion(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.shadowProjDiretion);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_shadowProjDiretion(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            self.shadowProjDiretion=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_shadowProjOffest(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.shadowProjOffest);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_shadowProjOffest(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            // Assigned whole, like shadowProjDiretion; no individual component of the vector can
            // be set through this wrapper.
            self.shadowProjOffest=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_shadowOffset(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.shadowOffset);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_shadowOffset(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            self.shadowOffset=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_target(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            // Pushes the Transform reference held in target, so Lua works on the same object
            // rather than a snapshot.
            pushValue(l,self.target);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_target(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Transform v;
            // Whatever Transform checkType yields for slot 2 replaces target as is; the wrapper
            // adds no check of its own.
            checkType(l,2,out v);
            self.target=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_targetDirection(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.targetDirection);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_targetDirection(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            // targetDirection is also a Transform, read and assigned the same way as target.
            self.targetDirection=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_renderChildren(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.renderChildren);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_renderChildren(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            System.Boolean v;
            // Read as a System.Boolean from slot 2 and stored without conversion.
            checkType(l,2,out v);
            self.renderChildren=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_layerMask(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            // LayerMask is pushed as its int bit value through Unity's implicit conversion, so Lua
            // sees a plain number. For example, a mask covering layers 0 and 3 reaches Lua as 1 +
            // 8 = 9.
            pushValue(l,(int)self.layerMask);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_layerMask(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.LayerMask v;
            // The setter reads slot 2 with checkValueType into a LayerMask, a different helper
            // from the int the getter pushes, so the two directions do not use the same code path.
            checkValueType(l,2,out v);
            self.layerMask=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_textureAlignment(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            // The enum is cast to its underlying int and pushed with pushEnum, so Lua holds the
            // number. For example, a member whose value is 2 arrives in Lua as 2.
            pushEnum(l,(int)self.textureAlignment);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_textureAlignment(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            DynamicShadowProjector.DrawTargetObject.TextureAlignment v;
            // checkEnum turns slot 2 back into a TextureAlignment, the counterpart of the int
            // pushed by the getter.
            checkEnum(l,2,out v);
            self.textureAlignment=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_updateFunction(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            // Handled like textureAlignment: the UpdateFunction enum travels to Lua as its int
            // value.
            pushEnum(l,(int)self.updateFunction);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_updateFunction(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            DynamicShadowProjector.DrawTargetObject.UpdateFunction v;
            // checkEnum converts the Lua value from slot 2 into UpdateFunction before it is
            // assigned.
            checkEnum(l,2,out v);
            self.updateFunction=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_followTarget(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.followTarget);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_followTarget(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            bool v;
            // Read as a bool from slot 2, the same way as renderChildren.
            checkType(l,2,out v);
            self.followTarget=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_shadowShader(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            // Despite its name, shadowShader holds a UnityEngine.Material, as the setter's type
            // shows, and that Material reference is what Lua receives.
            pushValue(l,self.shadowShader);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_shadowShader(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            UnityEngine.Material v;
            checkType(l,2,out v);
            self.shadowShader=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_replacementShaders(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            pushValue(l,true);
            // The whole ReplaceShader array is pushed as one value, not element by element.
            pushValue(l,self.replacementShaders);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_replacementShaders(IntPtr l) {
        try {
            DynamicShadowProjector.DrawTargetObject self=(DynamicShadowProjector.DrawTargetObject)checkSelf(l);
            DynamicShadowProjector.DrawTargetObject.ReplaceShader[] v;
            // checkArray builds a ReplaceShader array from slot 2, and the field is replaced by
            // that array as a whole. Lua cannot change a single entry through this wrapper.
            checkArray(l,2,out v);
            self.replacementShaders=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        // getTypeTable opens the table under the full type name. The four methods are then added
        // by delegate alone, while each property is added with its name, getter, setter and true
        // as the last flag, which the static Instance member in the AssetBundleUtils binding sets
        // to false.
        getTypeTable(l,"DynamicShadowProjector.DrawTargetObject");
        addMember(l,_SetCommandBufferDirty);
        addMember(l,_UpdateCommandBuffer);
        addMember(l,_UpdateMaterial);
        addMember(l,_UpdateTransform);
        addMember(l,"shadowProjDiretion",_get_shadowProjDiretion, _set_shadowProjDiretion,true);
        addMember(l,"shadowProjOffest",_get_shadowProjOffest, _set_shadowProjOffest,true);
        addMember(l,"shadowOffset",_get_shadowOffset, _set_shadowOffset,true);
        addMember(l,"target",_get_target, _set_target,true);
        addMember(l,"targetDirection",_get_targetDirection, _set_targetDirection,true);
        addMember(l,"renderChildren",_get_renderChildren, _set_renderChildren,true);
        addMember(l,"layerMask",_get_layerMask, _set_layerMask,true);
        addMember(l,"textureAlignment",_get_textureAlignment, _set_textureAlignment,true);
        addMember(l,"updateFunction",_get_updateFunction, _set_updateFunction,true);
        addMember(l,"followTarget",_get_followTarget, _set_followTarget,true);
        addMember(l,"shadowShader",_get_shadowShader, _set_shadowShader,true);
        addMember(l,"replacementShaders",_get_replacementShaders, _set_replacementShaders,true);
        // createTypeMetatable comes after every addMember call and passes MonoBehaviour as the
        // base type, completing the registration begun by getTypeTable.
        createTypeMetatable(l,null, typeof(DynamicShadowProjector.DrawTargetObject),typeof(UnityEngine.MonoBehaviour));
    }
}
