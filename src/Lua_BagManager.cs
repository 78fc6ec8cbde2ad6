/*
 * Binds BagManager to Lua, exposing its item lookups, UI hooks and several fields through one
 * callback pattern: self comes from slot 1, arguments from slot 2 on, and results are pushed and
 * counted in the return value. Read-write fields get a getter and setter pair, members that Lua
 * may only read get a getter alone, and Instance is the one static member. A few methods fill
 * omitted trailing arguments with fixed defaults by checking lua_gettop before reading each slot.
 * reg registers the methods, then the fields and properties, and finally links
 * ValnoZa.EventDispatcher as the base type.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for BagManager, registered in Lua as "BagManager".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_BagManager : LuaObject
{
	/// <summary>
	/// Builds a new BagManager rather than returning BagManager.Instance, so objects made from Lua
	/// are separate from the one that getter returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			BagManager o = new BagManager();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setIndexModle(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.setIndexModle(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetBagDataById(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			BagData ret = self.GetBagDataById(a1);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The uid is read from slot 2 as a ulong, while the bag id that comes back is an int pushed as
	/// a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getBagIdByUid(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			ulong a1;
			checkType(l, 2, out a1);
			int ret = self.getBagIdByUid(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// getBagIdByUid and getBagDataByUid both key on the ulong uid, while GetBagDataById and the
	/// other Id-named methods take an int id from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getBagDataByUid(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			ulong a1;
			checkType(l, 2, out a1);
			BagData ret = self.getBagDataByUid(a1);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Bool and int results are pushed without the object cast used for reference types, so Lua
	/// receives plain booleans and numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsItemOwnedById(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			bool ret = self.IsItemOwnedById(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetItemCountById(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int ret = self.GetItemCountById(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTemplateInfoById(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			rallavio.STATIC_ITEM_INFO ret = self.GetTemplateInfoById(a1);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// TempTestDataCreate takes no arguments beyond self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TempTestDataCreate(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			self.TempTestDataCreate();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setup needs a DmActorPacketData in slot 2; any exception raised while converting it or
	/// running Setup reaches Lua as an error with the exception text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Setup(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			DmActorPacketData a1;
			checkType<DmActorPacketData>(l, 2, out a1);
			self.Setup(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetBagDataListByType(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			System.Collections.Generic.List<BagData> ret = self.GetBagDataListByType(a1);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes two ints, from slots 2 and 3, in that order; GetBagDataListByType above takes only the
	/// first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetBagDataListBySubType(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			System.Collections.Generic.List<BagData> ret = self.GetBagDataListBySubType(a1, a2);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCenterPosition(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType<UnityEngine.Vector2>(l, 2, out a1);
			UnityEngine.Vector2 ret = self.GetCenterPosition(a1);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes a RectTransform from slot 2 and a Vector2 from slot 3 and pushes the Vector2 result;
	/// GetCenterPosition above takes only the Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTipPosition(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			UnityEngine.RectTransform a1;
			checkType<UnityEngine.RectTransform>(l, 2, out a1);
			UnityEngine.Vector2 a2;
			checkType<UnityEngine.Vector2>(l, 3, out a2);
			UnityEngine.Vector2 ret = self.GetTipPosition(a1, a2);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// SendUseBagItem returns 0, so the Lua caller gets no result value from this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SendUseBagItem(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			ulong a1;
			checkType(l, 2, out a1);
			self.SendUseBagItem(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// onClickArrange and initNewIndex are exposed as plain Lua methods with no arguments and no
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int onClickArrange(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			self.onClickArrange();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int initNewIndex(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			self.initNewIndex();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Needs only self, so bm:isShowRedPoint() gives argc 1 and exactly one bool comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int isShowRedPoint(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			bool ret = self.isShowRedPoint();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int init(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			self.init();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Passes the int in slot 2 to getTypeName and pushes the string it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getTypeName(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string ret = self.getTypeName(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getShowItemTipObj(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			UnityEngine.GameObject ret = self.getShowItemTipObj();
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// updateBagUI and openBagUI read nothing past slot 1 and return 0, leaving no values on the
	/// Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int updateBagUI(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			self.updateBagUI();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int openBagUI(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			self.openBagUI();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsBuffer(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			bool ret = self.IsBuffer(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every argument is optional and is checked against argc, which includes self. For example,
	/// bm:addItemByGuide() gives argc 1 and uses all three defaults, and bm:addItemByGuide(5) gives
	/// argc 2 and keeps the defaults for the second and third. Arguments can be dropped only from
	/// the end.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int addItemByGuide(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			if (argc >= 2)
				checkType(l, 2, out a1);
			else
				a1 = 204004;
			int a2;
			if (argc >= 3)
				checkType(l, 3, out a2);
			else
				a2 = 2;
			ulong a3;
			if (argc >= 4)
				checkType(l, 4, out a3);
			else
				a3 = 10993409434UL;
			self.addItemByGuide(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// With no argument, the uid defaults to the same ulong as addItemByGuide's third default, so
	/// removeItemByGuide() with no arguments targets the uid that a no-argument addItemByGuide()
	/// passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int removeItemByGuide(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			BagManager self = (BagManager)checkSelf(l);
			ulong a1;
			if (argc >= 2)
				checkType(l, 2, out a1);
			else
				a1 = 10993409434UL;
			self.removeItemByGuide(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The int in slot 2 is required; the string in slot 3 is optional and becomes an empty string,
	/// not null, when omitted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetImageInAwardType(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			BagManager self = (BagManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2;
			if (argc >= 3)
				checkType(l, 3, out a2);
			else
				a2 = "";
			UnityEngine.Sprite ret = self.GetImageInAwardType(a1, a2);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes a torvatra.ClientAwardInfo from slot 2 and pushes the string that PaseAwardName
	/// returns for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PaseAwardName(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			torvatra.ClientAwardInfo a1;
			checkType<torvatra.ClientAwardInfo>(l, 2, out a1);
			string ret = self.PaseAwardName(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get__bufferList(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self._bufferList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setters replace the field outright with the converted slot-2 value, so for the list fields
	/// this swaps the whole list rather than editing it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set__bufferList(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			System.Collections.Generic.List<rallavio.STATIC_BUFFER_INFO> v;
			checkType<System.Collections.Generic.List<rallavio.STATIC_BUFFER_INFO>>(l, 2, out v);
			self._bufferList = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The getter pushes the field's List&lt;rallavio.STATIC_ITEM_INFO&gt;, and the setter below
	/// needs a value that converts to that exact list type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_skillItemTemplateList(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self.skillItemTemplateList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_skillItemTemplateList(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			System.Collections.Generic.List<rallavio.STATIC_ITEM_INFO> v;
			checkType<System.Collections.Generic.List<rallavio.STATIC_ITEM_INFO>>(l, 2, out v);
			self.skillItemTemplateList = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_currentTipData(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self.currentTipData);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The setter assigns whatever BagData converts from slot 2, and the getter above pushes
	/// whatever the field holds at that moment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_currentTipData(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			BagData v;
			checkType<BagData>(l, 2, out v);
			self.currentTipData = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_parrentTranfrom(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self.parrentTranfrom);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// parrentTranfrom keeps the field's own spelling, and Lua must use that same spelling, as
	/// registered in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_parrentTranfrom(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l, 2, out v);
			self.parrentTranfrom = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get__indexModle(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, self._indexModle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// _indexModle is an int field; this setter writes it directly and does not go through
	/// setIndexModle above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set__indexModle(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self._indexModle = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// OpenCellCount is pushed as a number without the object cast and is read from the BagManager
	/// on every access.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OpenCellCount(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, self.OpenCellCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_allItemDataList(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self.allItemDataList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_allItemTemplateDic(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self.allItemTemplateDic);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// This static getter reads BagManager.Instance without checkSelf, unlike the instance getters
	/// around it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Instance(IntPtr l)
	{
		try
		{
			pushValue(l, (object)BagManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// indexNew is a plain int field exposed for reading and writing and pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_indexNew(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, self.indexNew);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_indexNew(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.indexNew = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bagUI(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			pushValue(l, (object)self.bagUI);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// bagUI must convert to BagMainView; assigning it replaces the reference that BagManager
	/// holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bagUI(IntPtr l)
	{
		try
		{
			BagManager self = (BagManager)checkSelf(l);
			BagMainView v;
			checkType<BagMainView>(l, 2, out v);
			self.bagUI = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Methods are registered under their C# callback names, so Lua must use the same spelling,
	/// such as PaseAwardName and setIndexModle.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "BagManager");
		addMember(l, setIndexModle);
		addMember(l, GetBagDataById);
		addMember(l, getBagIdByUid);
		addMember(l, getBagDataByUid);
		addMember(l, IsItemOwnedById);
		addMember(l, GetItemCountById);
		addMember(l, GetTemplateInfoById);
		addMember(l, TempTestDataCreate);
		addMember(l, Setup);
		addMember(l, GetBagDataListByType);
		addMember(l, GetBagDataListBySubType);
		addMember(l, GetCenterPosition);
		addMember(l, GetTipPosition);
		addMember(l, SendUseBagItem);
		addMember(l, onClickArrange);
		addMember(l, initNewIndex);
		addMember(l, isShowRedPoint);
		addMember(l, init);
		addMember(l, getTypeName);
		addMember(l, getShowItemTipObj);
		addMember(l, updateBagUI);
		addMember(l, openBagUI);
		addMember(l, IsBuffer);
		addMember(l, addItemByGuide);
		addMember(l, removeItemByGuide);
		addMember(l, GetImageInAwardType);
		addMember(l, PaseAwardName);
		// The trailing true marks each of these as an instance property, resolved on a BagManager
		// object from Lua.
		addMember(l, "_bufferList", get__bufferList, set__bufferList, true);
		addMember(l, "skillItemTemplateList", get_skillItemTemplateList, set_skillItemTemplateList, true);
		addMember(l, "currentTipData", get_currentTipData, set_currentTipData, true);
		addMember(l, "parrentTranfrom", get_parrentTranfrom, set_parrentTranfrom, true);
		addMember(l, "_indexModle", get__indexModle, set__indexModle, true);
		// OpenCellCount, allItemDataList and allItemTemplateDic get null setters and so are
		// read-only from Lua.
		addMember(l, "OpenCellCount", get_OpenCellCount, null, true);
		addMember(l, "allItemDataList", get_allItemDataList, null, true);
		addMember(l, "allItemTemplateDic", get_allItemTemplateDic, null, true);
		// Instance is the only static member here; false keeps it on the type table.
		addMember(l, "Instance", get_Instance, null, false);
		addMember(l, "indexNew", get_indexNew, set_indexNew, true);
		addMember(l, "bagUI", get_bagUI, set_bagUI, true);
		// The ValnoZa.EventDispatcher parent lets Lua find members bound for that base type
		// through a BagManager object, and the constructor registered here is the one defined
		// above.
		createTypeMetatable(l, constructor, typeof(BagManager), typeof(ValnoZa.EventDispatcher));
	}
}
