/*
 * Converts a value on the Lua stack into a typed C# delegate, with one checkDelegate overload per
 * delegate type, chosen by the type of the out parameter. Every overload follows the same path. It
 * calls extractFunction for an integer reference, yields null for nil, and casts a userdata to the
 * target type. Any other value is read as a LuaDelegate from the stack top, and its function is
 * wrapped in a lambda of the target signature. That wrapper is cached in the LuaDelegate's d
 * field, so later conversions of the same LuaDelegate return the same instance. When invoked, a
 * wrapper pushes its arguments, calls through the LuaDelegate's pcall, reads one result if the
 * signature has one, and trims the stack back to its starting height.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.Video;

namespace SLua
{
	/// <summary>
	/// Holds only static helpers. The class derives from LuaObject, and the unqualified helper
	/// calls (checkType, checkObj, pushValue, pushTry, extractFunction) resolve through that base.
	/// </summary>
	public class LuaDelegation : LuaObject
	{
		/// <summary>
		/// Zero-argument System.Action. The int from extractFunction is returned unchanged on every
		/// branch, including nil, so the caller gets it even when ua is null. Branch order matters:
		/// nil is tested first, then userdata, and only a value that is neither reaches checkType,
		/// which expects a LuaDelegate at index -1.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action ua)
		{
			LuaDelegate ld;
			// extractFunction runs before the nil test, so it sees every kind of value at p. Its
			// result is passed through here and never inspected.
			int reference=extractFunction(l,p);
			// A nil argument gives a null delegate rather than a wrapper, so the caller sees "no
			// callback".
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action)checkObj(l,p);
				return reference;
			}
			// Reads from index -1, the stack top, not from p. The pop that follows removes that
			// value so the stack is back to its height on entry.
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			// d is the per-LuaDelegate cache. Once a wrapper exists, it is returned as is, so two
			// conversions of the same LuaDelegate give one instance and compare equal as
			// delegates, for example when the handler is later removed with -=.
			if(ld.d!=null){
				ua=(System.Action)ld.d;
				return reference;
			}
			// The closure captures the state's L rather than the l passed in. Whenever the
			// delegate fires, it therefore runs against that pointer instead of the one active
			// during this conversion.
			LuaState state=LuaState.get(l);
			l=state.L;
			// The wrapper treats pushTry's return as the index of the value it just pushed. If
			// pushTry returns 4, pcall(0,4) runs with no arguments, and settop(3) drops index 4
			// and anything pcall left above it, restoring the caller's three values.
			ua = ()=>{
				int top = pushTry(l);
				ld.pcall(0,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			// Stored only after the wrapper is built, so the next conversion of this LuaDelegate
			// takes the ld.d branch above.
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// AsyncCallback takes one IAsyncResult argument and returns nothing. The wrapper pushes
		/// the argument and tells pcall there is 1, and the final settop discards any Lua results.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.AsyncCallback ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.AsyncCallback)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.AsyncCallback)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			// With pushTry returning 4, a1 lands at 5 and pcall(1,4) is told one argument sits
			// above index 4. settop(3) then clears both slots and any results.
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// HttpContinueDelegate takes two arguments. They are pushed in declared order, so the Lua
		/// function receives a1 first and a2 second, and pcall is given 2.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Net.HttpContinueDelegate ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Net.HttpContinueDelegate)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Net.HttpContinueDelegate)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// MatchEvaluator is the one-argument overload here that returns a value. The wrapper
		/// converts the first result to a string and hands it back to the regex replacement that
		/// invoked it.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Text.RegularExpressions.MatchEvaluator ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Text.RegularExpressions.MatchEvaluator)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Text.RegularExpressions.MatchEvaluator)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				// The code expects the first result at top+1, right above pushTry's value. It must
				// be read before the settop, which discards it. For example, with top 4 the result
				// is read from 5, then settop(3) runs.
				string ret;checkType(l,top+1,out ret);
				LuaDLL.lua_settop(l, top - 1);
				return ret;
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Unity's VideoPlayer.ErrorEventHandler passes the player and an error message. Both are
		/// pushed, and pcall is given 2.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out UnityEngine.Video.VideoPlayer.ErrorEventHandler ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(UnityEngine.Video.VideoPlayer.ErrorEventHandler)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(UnityEngine.Video.VideoPlayer.ErrorEventHandler)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Unity's VideoPlayer.EventHandler passes only the player, so the wrapper pushes one
		/// argument.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out UnityEngine.Video.VideoPlayer.EventHandler ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(UnityEngine.Video.VideoPlayer.EventHandler)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(UnityEngine.Video.VideoPlayer.EventHandler)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// RENVEVIK.BattleUIPressBtn.OnPressHanlder is a two-argument callback with no result. It
		/// follows the shared nil, userdata and cached-wrapper flow.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.BattleUIPressBtn.OnPressHanlder ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.BattleUIPressBtn.OnPressHanlder)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.BattleUIPressBtn.OnPressHanlder)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// RENVEVIK.CurveWrapper.t_onValue takes one argument, which is pushed before pcall(1,top).
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.CurveWrapper.t_onValue ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.CurveWrapper.t_onValue)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.CurveWrapper.t_onValue)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// SpringPosition.OnFinished takes no arguments. The wrapper pushes only pushTry's value
		/// before pcall(0,top).
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.Extension.SpringPosition.OnFinished ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.Extension.SpringPosition.OnFinished)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.Extension.SpringPosition.OnFinished)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = ()=>{
				int top = pushTry(l);
				ld.pcall(0,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// OnCenterCallback takes one argument. The wrapper returns nothing, so Lua results are
		/// dropped by settop.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.Extension.UICenterOnChild.OnCenterCallback ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.Extension.UICenterOnChild.OnCenterCallback)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.Extension.UICenterOnChild.OnCenterCallback)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// This OnFinished takes one argument, unlike SpringPosition.OnFinished above, which takes
		/// none. Each lambda's shape follows its own delegate's signature, not its name.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.Extension.UITweener.OnFinished ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.Extension.UITweener.OnFinished)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.Extension.UITweener.OnFinished)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// OnItemDestroy takes two arguments. The wrapper pushes them in order, and pcall is given
		/// 2.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.Extension.UIWrapContent.OnItemDestroy ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.Extension.UIWrapContent.OnItemDestroy)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.Extension.UIWrapContent.OnItemDestroy)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// OnItemInit has the same two-argument layout as OnItemDestroy. As a distinct delegate
		/// type, it needs its own overload and cast.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.Extension.UIWrapContent.OnItemInit ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.Extension.UIWrapContent.OnItemInit)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.Extension.UIWrapContent.OnItemInit)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// OnItemRefresh takes three arguments. a1, a2 and a3 are pushed in that order, so they
		/// occupy top+1 to top+3 when pcall(3,top) runs.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.Extension.UIWrapContent.OnItemRefresh ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.Extension.UIWrapContent.OnItemRefresh)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.Extension.UIWrapContent.OnItemRefresh)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2,a3)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				pushValue(l,a3);
				ld.pcall(3,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Same two-argument layout as BattleUIPressBtn.OnPressHanlder, but a separate delegate
		/// type. C# does not convert between delegate types of matching shape, so each needs its
		/// own overload.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.FabaoBtnShow.OnPressHanlder ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.FabaoBtnShow.OnPressHanlder)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.FabaoBtnShow.OnPressHanlder)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// MultiModel.OnComplete takes no arguments and returns nothing, the same body as the
		/// System.Action overload.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.MultiModel.OnComplete ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.MultiModel.OnComplete)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.MultiModel.OnComplete)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = ()=>{
				int top = pushTry(l);
				ld.pcall(0,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// actionEventHandler takes one argument, which is pushed before pcall(1,top).
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.RoleActionEvent.actionEventHandler ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.RoleActionEvent.actionEventHandler)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.RoleActionEvent.actionEventHandler)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// SequenceCurve.t_onComplete takes no arguments. Only pushTry's value is on the stack
		/// above the caller's when pcall runs.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.SequenceCurve.t_onComplete ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.SequenceCurve.t_onComplete)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.SequenceCurve.t_onComplete)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = ()=>{
				int top = pushTry(l);
				ld.pcall(0,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Same zero-argument shape as SequenceCurve.t_onComplete, but a different delegate type,
		/// so the cast and lambda target differ.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out RENVEVIK.SpawnCurve.t_onComplete ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(RENVEVIK.SpawnCurve.t_onComplete)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(RENVEVIK.SpawnCurve.t_onComplete)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = ()=>{
				int top = pushTry(l);
				ld.pcall(0,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Action&lt;IAsyncResult&gt; has the same shape as the AsyncCallback overload but is a
		/// separate type. A cached wrapper is cast to Action&lt;IAsyncResult&gt; here.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<IAsyncResult> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<IAsyncResult>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<IAsyncResult>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// The long argument goes through pushValue like every other argument, so its conversion to
		/// a Lua value is decided by the pushValue overload chosen for long.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<long> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<long>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<long>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// The single argument is pushed as a UnityEngine.Object through pushValue before
		/// pcall(1,top).
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<UnityEngine.Object> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<UnityEngine.Object>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<UnityEngine.Object>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Action&lt;int&gt; takes one int argument and returns nothing, so Lua results are
		/// discarded by settop.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<int> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<int>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<int>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// The string argument is handed to pushValue as is, including when it is null.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<string> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<string>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<string>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Two arguments, an IAsyncResult then a byte array, are pushed in that order, and pcall is
		/// given 2.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<IAsyncResult,byte[]> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<IAsyncResult,byte[]>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<IAsyncResult,byte[]>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// The HttpWebResponse and the string are pushed in declared order, so the Lua function
		/// sees the response first.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<HttpWebResponse,string> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<HttpWebResponse,string>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<HttpWebResponse,string>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// The dictionary is pushed as a single value by pushValue, so the Lua side receives
		/// exactly two arguments however many entries it holds.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<int,Dictionary<int,object>> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<int,Dictionary<int,object>>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<int,Dictionary<int,object>>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Two arguments, an int and a string, are pushed in order, and pcall is given 2.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<int,string> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<int,string>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<int,string>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Three arguments, a byte array and two ints, are pushed in declared order, and pcall is
		/// given 3.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Action<byte[],int,int> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Action<byte[],int,int>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Action<byte[],int,int>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2,a3)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				pushValue(l,a3);
				ld.pcall(3,top);
				LuaDLL.lua_settop(l, top - 1);
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Comparison&lt;int&gt; returns an int, and the first Lua result becomes the comparison's
		/// answer. Under the .NET convention, negative means a sorts before b, zero means equal and
		/// positive means after.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Comparison<int> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Comparison<int>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Comparison<int>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1,a2)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				pushValue(l,a2);
				ld.pcall(2,top);
				// Read at top+1 before the settop below. Trimming the stack first would discard
				// the result this read depends on.
				int ret;checkType(l,top+1,out ret);
				LuaDLL.lua_settop(l, top - 1);
				return ret;
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Func&lt;int&gt; takes no arguments. Only pushTry's value precedes the call, and the int
		/// result is read from top+1.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Func<int> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Func<int>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Func<int>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = ()=>{
				int top = pushTry(l);
				ld.pcall(0,top);
				int ret;checkType(l,top+1,out ret);
				LuaDLL.lua_settop(l, top - 1);
				return ret;
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Predicate&lt;int&gt; pushes one int and expects one result back, converted to bool.
		/// </summary>
		static internal int checkDelegate(IntPtr l,int p,out System.Predicate<int> ua)
		{
			LuaDelegate ld;
			int reference=extractFunction(l,p);
			if(LuaDLL.lua_isnil(l,p)){
				ua=null;
				return reference;
			}
			else if(LuaDLL.lua_isuserdata(l,p)==1){
				ua=(System.Predicate<int>)checkObj(l,p);
				return reference;
			}
			checkType(l,-1,out ld);
			LuaDLL.lua_pop(l, 1);
			if(ld.d!=null){
				ua=(System.Predicate<int>)ld.d;
				return reference;
			}
			LuaState state=LuaState.get(l);
			l=state.L;
			ua = (a1)=>{
				int top = pushTry(l);
				pushValue(l,a1);
				ld.pcall(1,top);
				// The first Lua result is read at top+1 as a bool, then the stack is trimmed to
				// top-1 and the value returned.
				bool ret;checkType(l,top+1,out ret);
				LuaDLL.lua_settop(l, top - 1);
				return ret;
			};
			ld.d=ua;
			return reference;
		}

		/// <summary>
		/// Parameterless public constructor with no body. The class holds no instance state, and
		/// all of its work is in the static overloads above.
		/// </summary>
		public LuaDelegation ()
		{ 
		}
	}
}
