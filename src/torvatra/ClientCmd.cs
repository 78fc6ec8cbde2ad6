/*
 * ClientCmd gives each named command a fixed integer code, and its protobuf-net attributes repeat
 * those names and numbers. Most members come in REQ/RES pairs, and in every pair the RES code is
 * the REQ code plus one. Members marked PUSH, PSH, PHS or BRD have no such partner, and three REQ
 * members have no RES either. Codes sit in blocks whose hexadecimal values share a leading part,
 * such as 0x1000 to 0x100B, with unused numbers between and inside blocks. There is no logic or
 * shared state, so anything stored or sent as one of these numbers keeps its meaning only while
 * the numbers stay fixed.
 */
namespace torvatra
{
	/// <summary>
	/// ProtoContract Name sets the name protobuf-net uses for this enum in its contract, separate
	/// from the C# identifier. The underlying type is int and no member equals 0. So
	/// default(ClientCmd), or a field of this type that was never assigned, holds a value that
	/// Enum.IsDefined rejects and that ToString prints as the bare number "0".
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ClientCmd")]
	public enum ClientCmd
	{
		/// <summary>
		/// Every member repeats its identifier as the attribute Name and its constant as the
		/// attribute Value, with no exception in this enum. An edit to any one of the three should
		/// be carried to the other two so they never disagree. This first block runs from 4096
		/// (0x1000) to 4107 (0x100B) with no gaps.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USER_LOGIN", Value=4096)]
		CMD_REQ_USER_LOGIN = 4096,
		/// <summary>
		/// This pair shows the rule that holds for every RES member: the response is the request
		/// plus one, so 4096 + 1 = 4097. Adding one to a REQ code gives its reply only where a
		/// matching RES member exists, so check the names before relying on it.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USER_LOGIN", Value=4097)]
		CMD_RES_USER_LOGIN = 4097,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USER_LOGOUT", Value=4098)]
		CMD_REQ_USER_LOGOUT = 4098,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USER_LOGOUT", Value=4099)]
		CMD_RES_USER_LOGOUT = 4099,
		/// <summary>
		/// HELLO follows the same even-request, odd-response layout as the login pairs around it:
		/// 4100 and 4101.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_HELLO", Value=4100)]
		CMD_REQ_HELLO = 4100,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_HELLO", Value=4101)]
		CMD_RES_HELLO = 4101,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_USER", Value=4102)]
		CMD_REQ_GET_USER = 4102,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_USER", Value=4103)]
		CMD_RES_GET_USER = 4103,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USER_REGISTER", Value=4104)]
		CMD_REQ_USER_REGISTER = 4104,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USER_REGISTER", Value=4105)]
		CMD_RES_USER_REGISTER = 4105,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USER_CHANGEACCOUNTPWD", Value=4106)]
		CMD_REQ_USER_CHANGEACCOUNTPWD = 4106,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USER_CHANGEACCOUNTPWD", Value=4107)]
		CMD_RES_USER_CHANGEACCOUNTPWD = 4107,
		/// <summary>
		/// 7936 is 0x1F00, far outside the 0x1000 block, and it has no REQ or RES partner. The +1
		/// rule therefore does not apply: 7937 is not a member, and casting it to ClientCmd gives
		/// an unnamed value.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_USER_LOGOUT", Value=7936)]
		CMD_PUSH_USER_LOGOUT = 7936,
		/// <summary>
		/// A new block starts at 8192 (0x2000). It holds two consecutive pairs, ENTER at 8192/8193
		/// and LEAVE at 8194/8195.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USER_ENTER", Value=8192)]
		CMD_REQ_USER_ENTER = 8192,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USER_ENTER", Value=8193)]
		CMD_RES_USER_ENTER = 8193,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USER_LEAVE", Value=8194)]
		CMD_REQ_USER_LEAVE = 8194,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USER_LEAVE", Value=8195)]
		CMD_RES_USER_LEAVE = 8195,
		/// <summary>
		/// 8704 is 0x2200. Three pairs fill 8704 to 8709 back to back: get, create and delete.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_ACTOR", Value=8704)]
		CMD_REQ_GET_ACTOR = 8704,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_ACTOR", Value=8705)]
		CMD_RES_GET_ACTOR = 8705,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CREATE_ACTOR", Value=8706)]
		CMD_REQ_CREATE_ACTOR = 8706,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CREATE_ACTOR", Value=8707)]
		CMD_RES_CREATE_ACTOR = 8707,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_DELETE_ACTOR", Value=8708)]
		CMD_REQ_DELETE_ACTOR = 8708,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_DELETE_ACTOR", Value=8709)]
		CMD_RES_DELETE_ACTOR = 8709,
		/// <summary>
		/// The 0x2300 block starts here and runs to 9023 (0x233F). It mixes pairs with standalone
		/// push members and leaves gaps, so its values are not a dense range.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ENTER_SERVER", Value=8960)]
		CMD_REQ_ENTER_SERVER = 8960,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ENTER_SERVER", Value=8961)]
		CMD_RES_ENTER_SERVER = 8961,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_LEAVE_SERVER", Value=8962)]
		CMD_REQ_LEAVE_SERVER = 8962,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_LEAVE_SERVER", Value=8963)]
		CMD_RES_LEAVE_SERVER = 8963,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_HOME_ADDBUILDING", Value=8964)]
		CMD_REQ_HOME_ADDBUILDING = 8964,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_HOME_ADDBUILDING", Value=8965)]
		CMD_RES_HOME_ADDBUILDING = 8965,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_HOME_REMOVEBUILDING", Value=8966)]
		CMD_REQ_HOME_REMOVEBUILDING = 8966,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_HOME_REMOVEBUILDING", Value=8967)]
		CMD_RES_HOME_REMOVEBUILDING = 8967,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_HOME_MOVEBUILDING", Value=8968)]
		CMD_REQ_HOME_MOVEBUILDING = 8968,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_HOME_MOVEBUILDING", Value=8969)]
		CMD_RES_HOME_MOVEBUILDING = 8969,
		/// <summary>
		/// 8970 has no request partner. The next member jumps to 8976, leaving 8971 to 8975
		/// undefined. Because of gaps like this, code must not treat ClientCmd as a contiguous
		/// index or walk the codes by incrementing, since many integers in between name no member.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_HOME_UPDATE_PROP", Value=8970)]
		CMD_PSH_HOME_UPDATE_PROP = 8970,
		/// <summary>
		/// These build pushes sit on even numbers only: 8976, 8994, 8996 and 8998. The odd numbers
		/// between them, and the destroy-scene code at 8978, leave 8977, 8979 to 8993, 8995 and
		/// 8997 without members.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_BUILD_SCENE", Value=8976)]
		CMD_PUSH_BUILD_SCENE = 8976,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_DESDROY_SCENE", Value=8978)]
		CMD_PUSH_DESDROY_SCENE = 8978,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_BUILD_ACTOR", Value=8994)]
		CMD_PUSH_BUILD_ACTOR = 8994,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_BUILD_NPC", Value=8996)]
		CMD_PUSH_BUILD_NPC = 8996,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_BUILD_GOODS", Value=8998)]
		CMD_PUSH_BUILD_GOODS = 8998,
		/// <summary>
		/// From 9000 to 9004 the codes run consecutively but all five are pushes. Here a value plus
		/// one is another push, not a reply.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_DESDROY_THING", Value=9000)]
		CMD_PUSH_DESDROY_THING = 9000,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_UPDATE_ACTOR", Value=9001)]
		CMD_PUSH_UPDATE_ACTOR = 9001,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_UPDATE_GOODS", Value=9002)]
		CMD_PUSH_UPDATE_GOODS = 9002,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_PACKET_ADDGOODS", Value=9003)]
		CMD_PUSH_PACKET_ADDGOODS = 9003,
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_PACKET_REMOVEGOODS", Value=9004)]
		CMD_PUSH_PACKET_REMOVEGOODS = 9004,
		/// <summary>
		/// 9005 is unused. The sell pair then starts the run of ordinary pairs 9006 to 9015.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_PACKET_SELL_GOODS", Value=9006)]
		CMD_REQ_PACKET_SELL_GOODS = 9006,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_PACKET_SELL_GOODS", Value=9007)]
		CMD_RES_PACKET_SELL_GOODS = 9007,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ALLOC_PROP", Value=9008)]
		CMD_REQ_ALLOC_PROP = 9008,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ALLOC_PROP", Value=9009)]
		CMD_RES_ALLOC_PROP = 9009,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ADD_EQUIP", Value=9010)]
		CMD_REQ_ADD_EQUIP = 9010,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ADD_EQUIP", Value=9011)]
		CMD_RES_ADD_EQUIP = 9011,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REMOVE_EQUIP", Value=9012)]
		CMD_REQ_REMOVE_EQUIP = 9012,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REMOVE_EQUIP", Value=9013)]
		CMD_RES_REMOVE_EQUIP = 9013,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USE_GOODS", Value=9014)]
		CMD_REQ_USE_GOODS = 9014,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USE_GOODS", Value=9015)]
		CMD_RES_USE_GOODS = 9015,
		/// <summary>
		/// 9016 and 9017 look like a pair by position, but both are pushes, so the odd one is not a
		/// response to the even one.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_ADD_BUFFER", Value=9016)]
		CMD_PSH_ADD_BUFFER = 9016,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_REMOVE_BUFFER", Value=9017)]
		CMD_PSH_REMOVE_BUFFER = 9017,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_COMPOSITE", Value=9018)]
		CMD_REQ_COMPOSITE = 9018,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_COMPOSITE", Value=9019)]
		CMD_RES_COMPOSITE = 9019,
		/// <summary>
		/// 9020 is unused and 9021 is a standalone push. The last pair of the block, 9022/9023,
		/// returns to an even request.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_UPDATE_PACKET", Value=9021)]
		CMD_PSH_UPDATE_PACKET = 9021,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_CITYACTOR", Value=9022)]
		CMD_REQ_GET_CITYACTOR = 9022,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_CITYACTOR", Value=9023)]
		CMD_RES_GET_CITYACTOR = 9023,
		/// <summary>
		/// 9216 is 0x2400. Three pairs occupy 9216 to 9221 without gaps.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_SHOP_GOODS", Value=9216)]
		CMD_REQ_GET_SHOP_GOODS = 9216,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_SHOP_GOODS", Value=9217)]
		CMD_RES_GET_SHOP_GOODS = 9217,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_BUY_SHOP_GOODS", Value=9218)]
		CMD_REQ_BUY_SHOP_GOODS = 9218,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_BUY_SHOP_GOODS", Value=9219)]
		CMD_RES_BUY_SHOP_GOODS = 9219,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_FLUSH_SHOP_GOODS", Value=9220)]
		CMD_REQ_FLUSH_SHOP_GOODS = 9220,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_FLUSH_SHOP_GOODS", Value=9221)]
		CMD_RES_FLUSH_SHOP_GOODS = 9221,
		/// <summary>
		/// The 0x2500 block runs from 9472 to 9527 (0x2537). 9474 is left unused between this pair
		/// and the push that follows.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_FUBEN_ROOMLIST", Value=9472)]
		CMD_REQ_GET_FUBEN_ROOMLIST = 9472,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_FUBEN_ROOMLIST", Value=9473)]
		CMD_RES_GET_FUBEN_ROOMLIST = 9473,
		/// <summary>
		/// 9475 is a standalone push sitting between two pairs. It breaks the even/odd alternation
		/// that the next pair, 9476/9477, restores.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PUSH_UPDATE_PLAYERNUM", Value=9475)]
		CMD_PUSH_UPDATE_PLAYERNUM = 9475,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_QUICK_ENTER_ROOM", Value=9476)]
		CMD_REQ_QUICK_ENTER_ROOM = 9476,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_QUICK_ENTER_ROOM", Value=9477)]
		CMD_RES_QUICK_ENTER_ROOM = 9477,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CREATE_ROOM", Value=9478)]
		CMD_REQ_CREATE_ROOM = 9478,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CREATE_ROOM", Value=9479)]
		CMD_RES_CREATE_ROOM = 9479,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ENTER_ROOM", Value=9480)]
		CMD_REQ_ENTER_ROOM = 9480,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ENTER_ROOM", Value=9481)]
		CMD_RES_ENTER_ROOM = 9481,
		/// <summary>
		/// 9483 is the ENTER_ROOM request 9480 plus three, which skips 9482. The same +3 offset
		/// links EXIT_ROOM (9484 to 9487), CHANGE_TEAMTYPE (9488 to 9491), PLAYER_READY (9492 to
		/// 9495), START_GAME (9496 to 9499) and PLAYER_CANCELREADY (9502 to 9505). In each of these
		/// groups of four, the request + 2 slot has no member.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_ENTER_ROOM", Value=9483)]
		CMD_PSH_ENTER_ROOM = 9483,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_EXIT_ROOM", Value=9484)]
		CMD_REQ_EXIT_ROOM = 9484,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_EXIT_ROOM", Value=9485)]
		CMD_RES_EXIT_ROOM = 9485,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_EXIT_ROOM", Value=9487)]
		CMD_PSH_EXIT_ROOM = 9487,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CHANGE_TEAMTYPE", Value=9488)]
		CMD_REQ_CHANGE_TEAMTYPE = 9488,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CHANGE_TEAMTYPE", Value=9489)]
		CMD_RES_CHANGE_TEAMTYPE = 9489,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_CHANGE_TEAMTYPE", Value=9491)]
		CMD_PSH_CHANGE_TEAMTYPE = 9491,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_PLAYER_READY", Value=9492)]
		CMD_REQ_PLAYER_READY = 9492,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_PLAYER_READY", Value=9493)]
		CMD_RES_PLAYER_READY = 9493,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_PLAYER_READY", Value=9495)]
		CMD_PSH_PLAYER_READY = 9495,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_START_GAME", Value=9496)]
		CMD_REQ_START_GAME = 9496,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_START_GAME", Value=9497)]
		CMD_RES_START_GAME = 9497,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_START_GAME", Value=9499)]
		CMD_PSH_START_GAME = 9499,
		/// <summary>
		/// 9501 has no partner, and 9500 just before it is unused.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_REPLACE_ROOM", Value=9501)]
		CMD_PSH_REPLACE_ROOM = 9501,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_PLAYER_CANCELREADY", Value=9502)]
		CMD_REQ_PLAYER_CANCELREADY = 9502,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_PLAYER_CANCELREADY", Value=9503)]
		CMD_RES_PLAYER_CANCELREADY = 9503,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_PLAYER_CANCELREADY", Value=9505)]
		CMD_PSH_PLAYER_CANCELREADY = 9505,
		/// <summary>
		/// From 9507 onward, requests sit on odd numbers: 9507, 9509, 9511, 9513, 9515 and 9517.
		/// Parity alone therefore cannot tell a request from a response in this enum; only the
		/// names and the +1 relation can. 9506 is unused.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_FIND_ROOM", Value=9507)]
		CMD_REQ_FIND_ROOM = 9507,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_FIND_ROOM", Value=9508)]
		CMD_RES_FIND_ROOM = 9508,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_LOCK_SEAT", Value=9509)]
		CMD_REQ_LOCK_SEAT = 9509,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_LOCK_SEAT", Value=9510)]
		CMD_RES_LOCK_SEAT = 9510,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_UNLOCK_SEAT", Value=9511)]
		CMD_REQ_UNLOCK_SEAT = 9511,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_UNLOCK_SEAT", Value=9512)]
		CMD_RES_UNLOCK_SEAT = 9512,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ADD_FUBEN_GOODS", Value=9513)]
		CMD_REQ_ADD_FUBEN_GOODS = 9513,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ADD_FUBEN_GOODS", Value=9514)]
		CMD_RES_ADD_FUBEN_GOODS = 9514,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REMOVE_FUBEN_GOODS", Value=9515)]
		CMD_REQ_REMOVE_FUBEN_GOODS = 9515,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REMOVE_FUBEN_GOODS", Value=9516)]
		CMD_RES_REMOVE_FUBEN_GOODS = 9516,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_KICKING_PLAYER", Value=9517)]
		CMD_REQ_KICKING_PLAYER = 9517,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_KICKING_PLAYER", Value=9518)]
		CMD_RES_KICKING_PLAYER = 9518,
		/// <summary>
		/// 9519 is unused, so the PAUSE pair 9520/9521 and the RESTART pair 9522/9523 return to
		/// even requests.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_PAUSE_GAME", Value=9520)]
		CMD_REQ_PAUSE_GAME = 9520,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_PAUSE_GAME", Value=9521)]
		CMD_RES_PAUSE_GAME = 9521,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_RESTART_GAME", Value=9522)]
		CMD_REQ_RESTART_GAME = 9522,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_RESTART_GAME", Value=9523)]
		CMD_RES_RESTART_GAME = 9523,
		/// <summary>
		/// 9524 is a standalone push placed between the RESTART pair and the CHANGE_MAP pair, with
		/// no request of its own.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_KICK_ROOM", Value=9524)]
		CMD_PSH_KICK_ROOM = 9524,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CHANGE_MAP", Value=9525)]
		CMD_REQ_CHANGE_MAP = 9525,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CHANGE_MAP", Value=9526)]
		CMD_RES_CHANGE_MAP = 9526,
		/// <summary>
		/// 9527 is the CHANGE_MAP request 9525 plus two, not plus three like the room pushes above.
		/// The offset from a request to its push is therefore not fixed across the enum.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_CHANGE_MAP", Value=9527)]
		CMD_PSH_CHANGE_MAP = 9527,
		/// <summary>
		/// This block starts at 9729 (0x2601) rather than at 9728 (0x2600), which has no member.
		/// The block continues up to 9783.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_GAME_ROUNDS", Value=9729)]
		CMD_PSH_GAME_ROUNDS = 9729,
		[ProtoBuf.ProtoEnum(Name="CMD_BRD_FUBEN_MSG", Value=9730)]
		CMD_BRD_FUBEN_MSG = 9730,
		[ProtoBuf.ProtoEnum(Name="CMD_BRD_UPDATE_SCORE", Value=9732)]
		CMD_BRD_UPDATE_SCORE = 9732,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_GAME_OVER", Value=9733)]
		CMD_PSH_GAME_OVER = 9733,
		/// <summary>
		/// TRIGGER_EVENT again uses the +3 offset: request 9735, response 9736, push 9738, with
		/// 9737 unused.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TRIGGER_EVENT", Value=9735)]
		CMD_REQ_TRIGGER_EVENT = 9735,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TRIGGER_EVENT", Value=9736)]
		CMD_RES_TRIGGER_EVENT = 9736,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_TRIGGER_EVENT", Value=9738)]
		CMD_PSH_TRIGGER_EVENT = 9738,
		/// <summary>
		/// INITFINISH is the pair 9739/9740. The push at 9742 follows after the unused 9741.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GAME_INITFINISH", Value=9739)]
		CMD_REQ_GAME_INITFINISH = 9739,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GAME_INITFINISH", Value=9740)]
		CMD_RES_GAME_INITFINISH = 9740,
		[ProtoBuf.ProtoEnum(Name="CMD_PHS_EVENT_AWARD", Value=9742)]
		CMD_PHS_EVENT_AWARD = 9742,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_GAME_ROUNDSOVER", Value=9744)]
		CMD_PSH_GAME_ROUNDSOVER = 9744,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USE_FUBEN_SKILLPROP", Value=9746)]
		CMD_REQ_USE_FUBEN_SKILLPROP = 9746,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USE_FUBEN_SKILLPROP", Value=9747)]
		CMD_RES_USE_FUBEN_SKILLPROP = 9747,
		/// <summary>
		/// 9745 is declared after 9746 and 9747 yet has a lower value. It is the only place where
		/// source order is not ascending. Enum.GetValues sorts by value, so there it comes before
		/// 9746 even though the source lists it after 9747.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_USE_FUBEN_SKILLPROP", Value=9745)]
		CMD_PSH_USE_FUBEN_SKILLPROP = 9745,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_FUBEN_ROOMINFO", Value=9748)]
		CMD_REQ_GET_FUBEN_ROOMINFO = 9748,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_FUBEN_ROOMINFO", Value=9749)]
		CMD_RES_GET_FUBEN_ROOMINFO = 9749,
		[ProtoBuf.ProtoEnum(Name="CMD_BRD_UPDATE_ARREST", Value=9750)]
		CMD_BRD_UPDATE_ARREST = 9750,
		/// <summary>
		/// 9776 is 0x2630. The pair 9776/9777 is followed by a push at 9779, with 9778 unused, and
		/// the push does not share the +3 offset with any request.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_SINGLE_FUBEN_INFO", Value=9776)]
		CMD_REQ_GET_SINGLE_FUBEN_INFO = 9776,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_SINGLE_FUBEN_INFO", Value=9777)]
		CMD_RES_GET_SINGLE_FUBEN_INFO = 9777,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_UPDATE_SINGLE_FUBEN_INFO", Value=9779)]
		CMD_PSH_UPDATE_SINGLE_FUBEN_INFO = 9779,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_OPEN_SINGLE_FUBEN", Value=9780)]
		CMD_REQ_OPEN_SINGLE_FUBEN = 9780,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_OPEN_SINGLE_FUBEN", Value=9781)]
		CMD_RES_OPEN_SINGLE_FUBEN = 9781,
		/// <summary>
		/// TURN_CARD at 9782/9783 is the last member below the 0x2700 block.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TURN_CARD", Value=9782)]
		CMD_REQ_TURN_CARD = 9782,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TURN_CARD", Value=9783)]
		CMD_RES_TURN_CARD = 9783,
		/// <summary>
		/// The 0x2700 block starts at 9984. It runs as pairs to 9993, then resumes at 10000
		/// (0x2710), leaving 9994 to 9999 undefined.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_LEARNING_LIST", Value=9984)]
		CMD_REQ_GET_LEARNING_LIST = 9984,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_LEARNING_LIST", Value=9985)]
		CMD_RES_GET_LEARNING_LIST = 9985,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ADD_LEARNING", Value=9986)]
		CMD_REQ_ADD_LEARNING = 9986,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ADD_LEARNING", Value=9987)]
		CMD_RES_ADD_LEARNING = 9987,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_UPDATE_LEARNING", Value=9988)]
		CMD_REQ_UPDATE_LEARNING = 9988,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_UPDATE_LEARNING", Value=9989)]
		CMD_RES_UPDATE_LEARNING = 9989,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_LEARNING_GOLD", Value=9990)]
		CMD_REQ_TAKE_LEARNING_GOLD = 9990,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_LEARNING_GOLD", Value=9991)]
		CMD_RES_TAKE_LEARNING_GOLD = 9991,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_DAILY_LEARNING_AWARD_DATA", Value=9992)]
		CMD_REQ_DAILY_LEARNING_AWARD_DATA = 9992,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_DAILY_LEARNING_AWARD_DATA", Value=9993)]
		CMD_RES_DAILY_LEARNING_AWARD_DATA = 9993,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_DAILY_LEARNING_AWARD", Value=10000)]
		CMD_REQ_GET_DAILY_LEARNING_AWARD = 10000,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_DAILY_LEARNING_AWARD", Value=10001)]
		CMD_RES_GET_DAILY_LEARNING_AWARD = 10001,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_RANDOM_LEARNING_AWARD_DATA", Value=10002)]
		CMD_REQ_RANDOM_LEARNING_AWARD_DATA = 10002,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_RANDOM_LEARNING_AWARD_DATA", Value=10003)]
		CMD_RES_RANDOM_LEARNING_AWARD_DATA = 10003,
		/// <summary>
		/// 10004 is a request with no RES member, and 10005 is already the next request. Adding one
		/// here lands on a different request rather than a reply, which shows why the +1 rule must
		/// be checked against the names.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_UPDATE_RANDOM_LEARNING_AWARD_DATA", Value=10004)]
		CMD_REQ_UPDATE_RANDOM_LEARNING_AWARD_DATA = 10004,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_RANDOM_LEARNING_AWARD", Value=10005)]
		CMD_REQ_GET_RANDOM_LEARNING_AWARD = 10005,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_RANDOM_LEARNING_AWARD", Value=10006)]
		CMD_RES_GET_RANDOM_LEARNING_AWARD = 10006,
		/// <summary>
		/// 10016 is 0x2720. The USE_SKILL push at 10020 is its request 10018 plus two, directly
		/// after the response 10019.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_UPGRADE_SKILL", Value=10016)]
		CMD_REQ_UPGRADE_SKILL = 10016,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_UPGRADE_SKILL", Value=10017)]
		CMD_RES_UPGRADE_SKILL = 10017,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_USE_SKILL", Value=10018)]
		CMD_REQ_USE_SKILL = 10018,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_USE_SKILL", Value=10019)]
		CMD_RES_USE_SKILL = 10019,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_USE_SKILL", Value=10020)]
		CMD_PSH_USE_SKILL = 10020,
		/// <summary>
		/// 10033 is 0x2731. The two task pushes 10033 and 10035 leave 10034 unused, and then two
		/// pairs fill 10036 to 10039.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PHS_ADD_TASK", Value=10033)]
		CMD_PHS_ADD_TASK = 10033,
		[ProtoBuf.ProtoEnum(Name="CMD_PHS_UPDATE_TASK_COUNT", Value=10035)]
		CMD_PHS_UPDATE_TASK_COUNT = 10035,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_TASK_AWARD", Value=10036)]
		CMD_REQ_TAKE_TASK_AWARD = 10036,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_TASK_AWARD", Value=10037)]
		CMD_RES_TAKE_TASK_AWARD = 10037,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ACCEPT_TASK", Value=10038)]
		CMD_REQ_ACCEPT_TASK = 10038,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ACCEPT_TASK", Value=10039)]
		CMD_RES_ACCEPT_TASK = 10039,
		/// <summary>
		/// 10240 is 0x2800. The chat push 10242 is its request plus two. Because of that, the
		/// blacklist pairs that follow start on odd requests, 10243 and 10245.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CHAT", Value=10240)]
		CMD_REQ_CHAT = 10240,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CHAT", Value=10241)]
		CMD_RES_CHAT = 10241,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_CHAT", Value=10242)]
		CMD_PSH_CHAT = 10242,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ADD_BLACK", Value=10243)]
		CMD_REQ_ADD_BLACK = 10243,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ADD_BLACK", Value=10244)]
		CMD_RES_ADD_BLACK = 10244,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REMOVE_BLACK", Value=10245)]
		CMD_REQ_REMOVE_BLACK = 10245,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REMOVE_BLACK", Value=10246)]
		CMD_RES_REMOVE_BLACK = 10246,
		/// <summary>
		/// 10496 is 0x2900. Six ranking pairs fill 10496 to 10507 with no gaps, all with even
		/// requests.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_EXP_RANK", Value=10496)]
		CMD_REQ_GET_EXP_RANK = 10496,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_EXP_RANK", Value=10497)]
		CMD_RES_GET_EXP_RANK = 10497,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_TORVATRA_RANK", Value=10498)]
		CMD_REQ_GET_TORVATRA_RANK = 10498,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_TORVATRA_RANK", Value=10499)]
		CMD_RES_GET_TORVATRA_RANK = 10499,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_LEARNING_RANK", Value=10500)]
		CMD_REQ_GET_LEARNING_RANK = 10500,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_LEARNING_RANK", Value=10501)]
		CMD_RES_GET_LEARNING_RANK = 10501,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_UNION_RANK", Value=10502)]
		CMD_REQ_GET_UNION_RANK = 10502,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_UNION_RANK", Value=10503)]
		CMD_RES_GET_UNION_RANK = 10503,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_BOOM_RANK", Value=10504)]
		CMD_REQ_GET_BOOM_RANK = 10504,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_BOOM_RANK", Value=10505)]
		CMD_RES_GET_BOOM_RANK = 10505,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_PAY_RANK", Value=10506)]
		CMD_REQ_GET_PAY_RANK = 10506,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_PAY_RANK", Value=10507)]
		CMD_RES_GET_PAY_RANK = 10507,
		/// <summary>
		/// 10752 is 0x2A00. This block runs without gaps to 10782: pairs up to 10777, three pushes
		/// from 10778 to 10780, then the pair 10781/10782 with an odd request.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_FRIENDLIST", Value=10752)]
		CMD_REQ_GET_FRIENDLIST = 10752,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_FRIENDLIST", Value=10753)]
		CMD_RES_GET_FRIENDLIST = 10753,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_RECOMMEND_FRIENDLIST", Value=10754)]
		CMD_REQ_GET_RECOMMEND_FRIENDLIST = 10754,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_RECOMMEND_FRIENDLIST", Value=10755)]
		CMD_RES_GET_RECOMMEND_FRIENDLIST = 10755,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_ASK_FRIENDLIST", Value=10756)]
		CMD_REQ_GET_ASK_FRIENDLIST = 10756,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_ASK_FRIENDLIST", Value=10757)]
		CMD_RES_GET_ASK_FRIENDLIST = 10757,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_INVITECODE", Value=10758)]
		CMD_REQ_GET_INVITECODE = 10758,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_INVITECODE", Value=10759)]
		CMD_RES_GET_INVITECODE = 10759,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_BIND_INVITECODE", Value=10760)]
		CMD_REQ_BIND_INVITECODE = 10760,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_BIND_INVITECODE", Value=10761)]
		CMD_RES_BIND_INVITECODE = 10761,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SEARCH_FRIENDLIST", Value=10762)]
		CMD_REQ_SEARCH_FRIENDLIST = 10762,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SEARCH_FRIENDLIST", Value=10763)]
		CMD_RES_SEARCH_FRIENDLIST = 10763,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ADD_FRIENDAPPLY", Value=10764)]
		CMD_REQ_ADD_FRIENDAPPLY = 10764,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ADD_FRIENDAPPLY", Value=10765)]
		CMD_RES_ADD_FRIENDAPPLY = 10765,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_LOOK_FRIEND", Value=10766)]
		CMD_REQ_LOOK_FRIEND = 10766,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_LOOK_FRIEND", Value=10767)]
		CMD_RES_LOOK_FRIEND = 10767,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_VISIT_FRIENDHOME", Value=10768)]
		CMD_REQ_VISIT_FRIENDHOME = 10768,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_VISIT_FRIENDHOME", Value=10769)]
		CMD_RES_VISIT_FRIENDHOME = 10769,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_THUMPUP_FRIEND", Value=10770)]
		CMD_REQ_THUMPUP_FRIEND = 10770,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_THUMPUP_FRIEND", Value=10771)]
		CMD_RES_THUMPUP_FRIEND = 10771,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REMOVE_FRIEND", Value=10772)]
		CMD_REQ_REMOVE_FRIEND = 10772,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REMOVE_FRIEND", Value=10773)]
		CMD_RES_REMOVE_FRIEND = 10773,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_AGREE_ADD_FRIEND", Value=10774)]
		CMD_REQ_AGREE_ADD_FRIEND = 10774,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_AGREE_ADD_FRIEND", Value=10775)]
		CMD_RES_AGREE_ADD_FRIEND = 10775,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REFUSE_ADD_FRIEND", Value=10776)]
		CMD_REQ_REFUSE_ADD_FRIEND = 10776,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REFUSE_ADD_FRIEND", Value=10777)]
		CMD_RES_REFUSE_ADD_FRIEND = 10777,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_ADD_FRIEND", Value=10778)]
		CMD_PSH_ADD_FRIEND = 10778,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_ADD_FRIENDAPPLY", Value=10779)]
		CMD_PSH_ADD_FRIENDAPPLY = 10779,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_REMOVE_FRIEND", Value=10780)]
		CMD_PSH_REMOVE_FRIEND = 10780,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_UIDLIST_ONLINE", Value=10781)]
		CMD_REQ_GET_UIDLIST_ONLINE = 10781,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_UIDLIST_ONLINE", Value=10782)]
		CMD_RES_GET_UIDLIST_ONLINE = 10782,
		/// <summary>
		/// 11008 is 0x2B00. The mail block is contiguous from 11008 to 11020, made of six pairs and
		/// a closing push.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MAILINFO", Value=11008)]
		CMD_REQ_GET_MAILINFO = 11008,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MAILINFO", Value=11009)]
		CMD_RES_GET_MAILINFO = 11009,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MAILLIST", Value=11010)]
		CMD_REQ_GET_MAILLIST = 11010,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MAILLIST", Value=11011)]
		CMD_RES_GET_MAILLIST = 11011,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_READ_MAIL", Value=11012)]
		CMD_REQ_READ_MAIL = 11012,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_READ_MAIL", Value=11013)]
		CMD_RES_READ_MAIL = 11013,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_ATTACHMEN", Value=11014)]
		CMD_REQ_TAKE_ATTACHMEN = 11014,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_ATTACHMEN", Value=11015)]
		CMD_RES_TAKE_ATTACHMEN = 11015,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_WRITE_MAIL", Value=11016)]
		CMD_REQ_WRITE_MAIL = 11016,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_WRITE_MAIL", Value=11017)]
		CMD_RES_WRITE_MAIL = 11017,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_DELTE_MAIL", Value=11018)]
		CMD_REQ_DELTE_MAIL = 11018,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_DELTE_MAIL", Value=11019)]
		CMD_RES_DELTE_MAIL = 11019,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_UPDATE_MAILINFO", Value=11020)]
		CMD_PSH_UPDATE_MAILINFO = 11020,
		/// <summary>
		/// 11264 is 0x2C00. After the pair comes a push at 11266, then 11267 is unused, so the
		/// award pair starts on 11268.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_TUJIANINFO", Value=11264)]
		CMD_REQ_GET_TUJIANINFO = 11264,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_TUJIANINFO", Value=11265)]
		CMD_RES_GET_TUJIANINFO = 11265,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_ADD_TUJIAN", Value=11266)]
		CMD_PSH_ADD_TUJIAN = 11266,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_TUJIANAWARD", Value=11268)]
		CMD_REQ_TAKE_TUJIANAWARD = 11268,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_TUJIANAWARD", Value=11269)]
		CMD_RES_TAKE_TUJIANAWARD = 11269,
		/// <summary>
		/// 11520 is 0x2D00. Seven pairs fill 11520 to 11533 back to back.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MYAUCTIONGOODS", Value=11520)]
		CMD_REQ_GET_MYAUCTIONGOODS = 11520,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MYAUCTIONGOODS", Value=11521)]
		CMD_RES_GET_MYAUCTIONGOODS = 11521,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_ADD_AUCTIONGOODS", Value=11522)]
		CMD_REQ_ADD_AUCTIONGOODS = 11522,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_ADD_AUCTIONGOODS", Value=11523)]
		CMD_RES_ADD_AUCTIONGOODS = 11523,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CHANGE_AUCTIONGOODS", Value=11524)]
		CMD_REQ_CHANGE_AUCTIONGOODS = 11524,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CHANGE_AUCTIONGOODS", Value=11525)]
		CMD_RES_CHANGE_AUCTIONGOODS = 11525,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REMOVE_AUCTIONGOODS", Value=11526)]
		CMD_REQ_REMOVE_AUCTIONGOODS = 11526,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REMOVE_AUCTIONGOODS", Value=11527)]
		CMD_RES_REMOVE_AUCTIONGOODS = 11527,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_AUCTIONGOODS", Value=11528)]
		CMD_REQ_GET_AUCTIONGOODS = 11528,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_AUCTIONGOODS", Value=11529)]
		CMD_RES_GET_AUCTIONGOODS = 11529,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_BUY_AUCTIONGOODS", Value=11530)]
		CMD_REQ_BUY_AUCTIONGOODS = 11530,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_BUY_AUCTIONGOODS", Value=11531)]
		CMD_RES_BUY_AUCTIONGOODS = 11531,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SEARCH_AUCTIONGOODS", Value=11532)]
		CMD_REQ_SEARCH_AUCTIONGOODS = 11532,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SEARCH_AUCTIONGOODS", Value=11533)]
		CMD_RES_SEARCH_AUCTIONGOODS = 11533,
		/// <summary>
		/// 11776 is 0x2E00. One pair, two pushes at 11778/11779 and another pair at 11780/11781
		/// come first. The activity pairs then resume at 11792 (0x2E10), leaving 11782 to 11791
		/// undefined.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_NOTICLIST", Value=11776)]
		CMD_REQ_GET_NOTICLIST = 11776,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_NOTICLIST", Value=11777)]
		CMD_RES_GET_NOTICLIST = 11777,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_ADD_NOTIC", Value=11778)]
		CMD_PSH_ADD_NOTIC = 11778,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_DELETE_NOTIC", Value=11779)]
		CMD_PSH_DELETE_NOTIC = 11779,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SUGGEST_BUG", Value=11780)]
		CMD_REQ_SUGGEST_BUG = 11780,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SUGGEST_BUG", Value=11781)]
		CMD_RES_SUGGEST_BUG = 11781,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_ACTIVITYLIST", Value=11792)]
		CMD_REQ_GET_ACTIVITYLIST = 11792,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_ACTIVITYLIST", Value=11793)]
		CMD_RES_GET_ACTIVITYLIST = 11793,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_ACTIVITYAWARD", Value=11794)]
		CMD_REQ_TAKE_ACTIVITYAWARD = 11794,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_ACTIVITYAWARD", Value=11795)]
		CMD_RES_TAKE_ACTIVITYAWARD = 11795,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CHANGE_LOTTERY", Value=11796)]
		CMD_REQ_CHANGE_LOTTERY = 11796,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CHANGE_LOTTERY", Value=11797)]
		CMD_RES_CHANGE_LOTTERY = 11797,
		/// <summary>
		/// 12032 (0x2F00) is the only member of its block and has no RES member. The +1 value 12033
		/// names nothing.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_MANAGE", Value=12032)]
		CMD_REQ_MANAGE = 12032,
		/// <summary>
		/// 12288 is 0x3000. Two pairs fill 12288 to 12291.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_SIGNINLIST", Value=12288)]
		CMD_REQ_GET_SIGNINLIST = 12288,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_SIGNINLIST", Value=12289)]
		CMD_RES_GET_SIGNINLIST = 12289,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_SIGNIN", Value=12290)]
		CMD_REQ_TAKE_SIGNIN = 12290,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_SIGNIN", Value=12291)]
		CMD_RES_TAKE_SIGNIN = 12291,
		/// <summary>
		/// This block starts at 16385 (0x4001), so 16384 (0x4000) has no member. Two pairs follow,
		/// both with odd requests.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GUIDE_POINT", Value=16385)]
		CMD_REQ_GUIDE_POINT = 16385,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GUIDE_POINT", Value=16386)]
		CMD_RES_GUIDE_POINT = 16386,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SAVE_GUIDEPOINT", Value=16387)]
		CMD_REQ_SAVE_GUIDEPOINT = 16387,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SAVE_GUIDEPOINT", Value=16388)]
		CMD_RES_SAVE_GUIDEPOINT = 16388,
		/// <summary>
		/// 20480 (0x5000) is a request with no RES member. 20481 is a separate request, not its
		/// reply, so this is another place where adding one misleads.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TEST_NET", Value=20480)]
		CMD_REQ_TEST_NET = 20480,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_FUBEN_NET", Value=20481)]
		CMD_REQ_FUBEN_NET = 20481,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_FUBEN_NET", Value=20482)]
		CMD_RES_FUBEN_NET = 20482,
		/// <summary>
		/// 24576 is 0x6000. The largest block runs from here to 24630 (0x6036), as pairs at first
		/// and pushes near the end.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_APPLY_UNION", Value=24576)]
		CMD_REQ_APPLY_UNION = 24576,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_APPLY_UNION", Value=24577)]
		CMD_RES_APPLY_UNION = 24577,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SEARCH_UNION", Value=24578)]
		CMD_REQ_SEARCH_UNION = 24578,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SEARCH_UNION", Value=24579)]
		CMD_RES_SEARCH_UNION = 24579,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CREATE_UNION", Value=24580)]
		CMD_REQ_CREATE_UNION = 24580,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CREATE_UNION", Value=24581)]
		CMD_RES_CREATE_UNION = 24581,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MYUNION_INFO", Value=24582)]
		CMD_REQ_GET_MYUNION_INFO = 24582,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MYUNION_INFO", Value=24583)]
		CMD_RES_GET_MYUNION_INFO = 24583,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_EDIT_MYUNION_NOTICE", Value=24584)]
		CMD_REQ_EDIT_MYUNION_NOTICE = 24584,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_EDIT_MYUNION_NOTICE", Value=24585)]
		CMD_RES_EDIT_MYUNION_NOTICE = 24585,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_UPGRADE_MYUNION", Value=24586)]
		CMD_REQ_UPGRADE_MYUNION = 24586,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_UPGRADE_MYUNION", Value=24587)]
		CMD_RES_UPGRADE_MYUNION = 24587,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_DONATE_MYUNION", Value=24588)]
		CMD_REQ_DONATE_MYUNION = 24588,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_DONATE_MYUNION", Value=24589)]
		CMD_RES_DONATE_MYUNION = 24589,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_UPDUTY_MYUNION", Value=24590)]
		CMD_REQ_UPDUTY_MYUNION = 24590,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_UPDUTY_MYUNION", Value=24591)]
		CMD_RES_UPDUTY_MYUNION = 24591,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MYUNION_MEMBERLIST", Value=24592)]
		CMD_REQ_GET_MYUNION_MEMBERLIST = 24592,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MYUNION_MEMBERLIST", Value=24593)]
		CMD_RES_GET_MYUNION_MEMBERLIST = 24593,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SET_VICECHAIRMAN", Value=24594)]
		CMD_REQ_SET_VICECHAIRMAN = 24594,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SET_VICECHAIRMAN", Value=24595)]
		CMD_RES_SET_VICECHAIRMAN = 24595,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_DOWN_MEMBER", Value=24596)]
		CMD_REQ_DOWN_MEMBER = 24596,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_DOWN_MEMBER", Value=24597)]
		CMD_RES_DOWN_MEMBER = 24597,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REMOVE_MEMBER", Value=24598)]
		CMD_REQ_REMOVE_MEMBER = 24598,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REMOVE_MEMBER", Value=24599)]
		CMD_RES_REMOVE_MEMBER = 24599,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_CHANGE_CHAIRMAN", Value=24600)]
		CMD_REQ_CHANGE_CHAIRMAN = 24600,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_CHANGE_CHAIRMAN", Value=24601)]
		CMD_RES_CHANGE_CHAIRMAN = 24601,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MYUNIONLOG", Value=24602)]
		CMD_REQ_GET_MYUNIONLOG = 24602,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MYUNIONLOG", Value=24603)]
		CMD_RES_GET_MYUNIONLOG = 24603,
		/// <summary>
		/// 24604 and 24605 have no member, so after this gap the pairs continue from 24606 on even
		/// requests.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MYUNION_APPLYLIST", Value=24606)]
		CMD_REQ_GET_MYUNION_APPLYLIST = 24606,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MYUNION_APPLYLIST", Value=24607)]
		CMD_RES_GET_MYUNION_APPLYLIST = 24607,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_AGREE_MYUNION_APPLYLIST", Value=24608)]
		CMD_REQ_AGREE_MYUNION_APPLYLIST = 24608,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_AGREE_MYUNION_APPLYLIST", Value=24609)]
		CMD_RES_AGREE_MYUNION_APPLYLIST = 24609,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_REFUSE_MYUNION_APPLYLIST", Value=24610)]
		CMD_REQ_REFUSE_MYUNION_APPLYLIST = 24610,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_REFUSE_MYUNION_APPLYLIST", Value=24611)]
		CMD_RES_REFUSE_MYUNION_APPLYLIST = 24611,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_DISSOVE_MYUNION", Value=24612)]
		CMD_REQ_DISSOVE_MYUNION = 24612,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_DISSOVE_MYUNION", Value=24613)]
		CMD_RES_DISSOVE_MYUNION = 24613,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_QUIT_MYUNION", Value=24614)]
		CMD_REQ_QUIT_MYUNION = 24614,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_QUIT_MYUNION", Value=24615)]
		CMD_RES_QUIT_MYUNION = 24615,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_MYUNION_TASKINFO", Value=24616)]
		CMD_REQ_GET_MYUNION_TASKINFO = 24616,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_MYUNION_TASKINFO", Value=24617)]
		CMD_RES_GET_MYUNION_TASKINFO = 24617,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_RECEIVE_MYUNION_ONETAKE", Value=24618)]
		CMD_REQ_RECEIVE_MYUNION_ONETAKE = 24618,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_RECEIVE_MYUNION_ONETAKE", Value=24619)]
		CMD_RES_RECEIVE_MYUNION_ONETAKE = 24619,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GIVEUP_MYUNION_ONETAKE", Value=24620)]
		CMD_REQ_GIVEUP_MYUNION_ONETAKE = 24620,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GIVEUP_MYUNION_ONETAKE", Value=24621)]
		CMD_RES_GIVEUP_MYUNION_ONETAKE = 24621,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_MYUNION_AWARD", Value=24622)]
		CMD_REQ_TAKE_MYUNION_AWARD = 24622,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_MYUNION_AWARD", Value=24623)]
		CMD_RES_TAKE_MYUNION_AWARD = 24623,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_UNION_RANK_WEEK", Value=24624)]
		CMD_REQ_GET_UNION_RANK_WEEK = 24624,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_UNION_RANK_WEEK", Value=24625)]
		CMD_RES_GET_UNION_RANK_WEEK = 24625,
		/// <summary>
		/// From 24626 the block ends with a push, one pair at 24627/24628 with an odd request, and
		/// two more pushes, 24629 and 24630.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_CHANGE_MYUNION_INFO", Value=24626)]
		CMD_PSH_CHANGE_MYUNION_INFO = 24626,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_MYUNION_EXP", Value=24627)]
		CMD_REQ_TAKE_MYUNION_EXP = 24627,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_MYUNION_EXP", Value=24628)]
		CMD_RES_TAKE_MYUNION_EXP = 24628,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_HAVE_NEW_UNION", Value=24629)]
		CMD_PSH_HAVE_NEW_UNION = 24629,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_COMPLETE_UNIONTASK", Value=24630)]
		CMD_PSH_COMPLETE_UNIONTASK = 24630,
		/// <summary>
		/// 28672 is 0x7000. Two pairs fill 28672 to 28675.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_PAY_MAININFO", Value=28672)]
		CMD_REQ_GET_PAY_MAININFO = 28672,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_PAY_MAININFO", Value=28673)]
		CMD_RES_GET_PAY_MAININFO = 28673,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_PAY", Value=28674)]
		CMD_REQ_PAY = 28674,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_PAY", Value=28675)]
		CMD_RES_PAY = 28675,
		/// <summary>
		/// 32769 is 0x8001, and 32768 has no member. From here on every value exceeds 32767, the
		/// largest signed 16-bit number. All values still stay below 65536 and fit the int
		/// underlying type.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_EXPLORELIST", Value=32769)]
		CMD_REQ_GET_EXPLORELIST = 32769,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_EXPLORELIST", Value=32770)]
		CMD_RES_GET_EXPLORELIST = 32770,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_EXPLORE_OPEN", Value=32771)]
		CMD_REQ_EXPLORE_OPEN = 32771,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_EXPLORE_OPEN", Value=32772)]
		CMD_RES_EXPLORE_OPEN = 32772,
		/// <summary>
		/// 36864 is 0x9000. Four pairs fill 36864 to 36871 with no gaps.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_ACHIEVEMENT_INFO", Value=36864)]
		CMD_REQ_GET_ACHIEVEMENT_INFO = 36864,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_ACHIEVEMENT_INFO", Value=36865)]
		CMD_RES_GET_ACHIEVEMENT_INFO = 36865,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_TAKE_ACHIEVEMENT_AWARD", Value=36866)]
		CMD_REQ_TAKE_ACHIEVEMENT_AWARD = 36866,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_TAKE_ACHIEVEMENT_AWARD", Value=36867)]
		CMD_RES_TAKE_ACHIEVEMENT_AWARD = 36867,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_SELECT_TITLE", Value=36868)]
		CMD_REQ_SELECT_TITLE = 36868,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_SELECT_TITLE", Value=36869)]
		CMD_RES_SELECT_TITLE = 36869,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GET_ACHIEVEMENT_LIST", Value=36870)]
		CMD_REQ_GET_ACHIEVEMENT_LIST = 36870,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GET_ACHIEVEMENT_LIST", Value=36871)]
		CMD_RES_GET_ACHIEVEMENT_LIST = 36871,
		/// <summary>
		/// This block starts at 40963 (0xA003), leaving 40960 to 40962 unused. The invite pair is
		/// followed by the push 40965, then 40966 and 40967 are unused before the refuse pair.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GAME_INVITE_FRIEND", Value=40963)]
		CMD_REQ_GAME_INVITE_FRIEND = 40963,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GAME_INVITE_FRIEND", Value=40964)]
		CMD_RES_GAME_INVITE_FRIEND = 40964,
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_GAME_FRIEND_REQUEST", Value=40965)]
		CMD_PSH_GAME_FRIEND_REQUEST = 40965,
		[ProtoBuf.ProtoEnum(Name="CMD_REQ_GAME_INVITE_REFUSE", Value=40968)]
		CMD_REQ_GAME_INVITE_REFUSE = 40968,
		[ProtoBuf.ProtoEnum(Name="CMD_RES_GAME_INVITE_REFUSE", Value=40969)]
		CMD_RES_GAME_INVITE_REFUSE = 40969,
		/// <summary>
		/// 40970 is the highest value in the enum and the last member declared, and it carries no
		/// trailing comma. A member added after it needs a comma on this line and a value that no
		/// existing member uses.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name="CMD_PSH_GAME_INVITE_FRIENDFAIL", Value=40970)]
		CMD_PSH_GAME_INVITE_FRIENDFAIL = 40970
	}
}
