/// <summary>
/// Friend panel tabs, with FriendType's numbers (the type FriendManager.ReqChangeType takes and puts
/// in its events' intData): friends, recommended strangers, friend requests.
/// </summary>
public enum enGetFriendList_ListType
{
    enGetFriendList_ListType_Friend = FriendType.List,
    enGetFriendList_ListType_StrangeNear = FriendType.Recommend,
    enGetFriendList_ListType_ApplicantNear = FriendType.Ask,
}
