/*
 * SLua binding for EventTriggerListener. Lua usually obtains a listener through the static Get,
 * which reuses the component on a GameObject or adds one, and then attaches Lua functions to its
 * delegate fields. From Lua those fields can be written but not read, because reg gives each a
 * setter and no getter. The OnPointer*, OnSelect and OnUpdateSelected wrappers let Lua raise an
 * event by hand with event data from slot 2. That call reaches the matching delegate, which
 * receives the listener's GameObject. An exception in any wrapper is raised in Lua with the
 * exception text.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;

public class Lua_EventTriggerListener : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			EventTriggerListener created = new EventTriggerListener();
			// Pushed through the UnityEngine.Object overload of pushValue, as Get_s also does.
			pushValue(l, (UnityEngine.Object)created);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnPointerClick(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			PointerEventData eventData;
			// Slot 2 must convert to PointerEventData. The override ignores it and passes only the
			// GameObject to onClick.
			checkType<PointerEventData>(l, 2, out eventData);
			self.OnPointerClick(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnPointerDown(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			PointerEventData eventData;
			// Same pattern for pointer down: the event data is checked, but only the GameObject
			// reaches onDown.
			checkType<PointerEventData>(l, 2, out eventData);
			self.OnPointerDown(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnPointerEnter(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			PointerEventData eventData;
			checkType<PointerEventData>(l, 2, out eventData);
			self.OnPointerEnter(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnPointerExit(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			PointerEventData eventData;
			checkType<PointerEventData>(l, 2, out eventData);
			self.OnPointerExit(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnPointerUp(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			PointerEventData eventData;
			// Same pattern for pointer up: the data is checked and then dropped before onUp runs.
			checkType<PointerEventData>(l, 2, out eventData);
			self.OnPointerUp(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnSelect(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			BaseEventData eventData;
			// Selection events take the more general BaseEventData instead of PointerEventData.
			checkType<BaseEventData>(l, 2, out eventData);
			self.OnSelect(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnUpdateSelected(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			BaseEventData eventData;
			// The data only has to convert. OnUpdateSelected then calls onUpdateSelect with the
			// GameObject.
			checkType<BaseEventData>(l, 2, out eventData);
			self.OnUpdateSelected(eventData);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Get_s(IntPtr l)
	{
		try
		{
			// Static function: there is no self, so the GameObject is read from slot 1.
			GameObject go;
			checkType<GameObject>(l, 1, out go);
			// Returns the existing listener when the object already has one. Calling Get twice
			// therefore yields the same component and keeps the handlers set earlier.
			EventTriggerListener listener = EventTriggerListener.Get(go);
			pushValue(l, (UnityEngine.Object)listener);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onClick(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// checkDelegate wraps the Lua value in slot 2 as a VoidDelegate and returns a code for
			// how to apply it: 0 replaces every current handler, 1 appends, 2 removes. For
			// example, after op 1 with f and then with g, each click calls f and then g, and a
			// later op 0 with h leaves only h. Any other code leaves the field unchanged.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onClick = handler;
			else if (op == 1) self.onClick += handler;
			else if (op == 2) self.onClick -= handler;
			// Setters return 0 because they leave no results on the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onDown(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same assign, add or remove scheme as set_onClick, applied to the pointer-down
			// delegate.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onDown = handler;
			else if (op == 1) self.onDown += handler;
			else if (op == 2) self.onDown -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onEnter(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same scheme for the pointer-enter delegate.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onEnter = handler;
			else if (op == 1) self.onEnter += handler;
			else if (op == 2) self.onEnter -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onExit(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same scheme for the pointer-exit delegate.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onExit = handler;
			else if (op == 1) self.onExit += handler;
			else if (op == 2) self.onExit -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onUp(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same scheme for the pointer-up delegate.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onUp = handler;
			else if (op == 1) self.onUp += handler;
			else if (op == 2) self.onUp -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onSelect(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same scheme for the select delegate.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onSelect = handler;
			else if (op == 1) self.onSelect += handler;
			else if (op == 2) self.onSelect -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onUpdateSelect(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same scheme for the delegate that OnUpdateSelected calls.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onUpdateSelect = handler;
			else if (op == 1) self.onUpdateSelect += handler;
			else if (op == 2) self.onUpdateSelect -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onChange(IntPtr l)
	{
		try
		{
			EventTriggerListener self = (EventTriggerListener)checkSelf(l);
			EventTriggerListener.VoidDelegate handler;
			// Same scheme for onChange.
			int op = LuaDelegation.checkDelegate(l, 2, out handler);
			if (op == 0) self.onChange = handler;
			else if (op == 1) self.onChange += handler;
			else if (op == 2) self.onChange -= handler;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "EventTriggerListener");
		addMember(l, OnPointerClick);
		addMember(l, OnPointerDown);
		addMember(l, OnPointerEnter);
		addMember(l, OnPointerExit);
		addMember(l, OnPointerUp);
		addMember(l, OnSelect);
		addMember(l, OnUpdateSelected);
		addMember(l, Get_s);
		// A null getter with a setter makes each delegate assignable but not readable from Lua,
		// and true marks each one as an instance member.
		addMember(l, "onClick", null, set_onClick, true);
		addMember(l, "onDown", null, set_onDown, true);
		addMember(l, "onEnter", null, set_onEnter, true);
		addMember(l, "onExit", null, set_onExit, true);
		addMember(l, "onUp", null, set_onUp, true);
		addMember(l, "onSelect", null, set_onSelect, true);
		addMember(l, "onUpdateSelect", null, set_onUpdateSelect, true);
		addMember(l, "onChange", null, set_onChange, true);
		// Passes the constructor and names EventTrigger as the base type of the registered
		// listener type.
		createTypeMetatable(l, constructor, typeof(EventTriggerListener), typeof(EventTrigger));
	}
}
