/*
 * Holds the lobby's paging state and the rooms seen so far, keyed by RoomID; Init starts a fresh
 * dictionary, and later calls add, remove or patch entries.
 */
using torvatra;
using System.Collections.Generic;

public class LobbyData{
    public int curPage;
    public int totalPage;
    public Dictionary<int, FuBenRoomInfo> allRooms;

    public void Init(int cur, int total, List<FuBenRoomInfo> rooms)
    {
        allRooms = new Dictionary<int, FuBenRoomInfo>();
        curPage = cur;
        totalPage = total;
        AddRoom(rooms);
    }
    public void AddRoom(List<FuBenRoomInfo> rooms)
    {
        foreach (FuBenRoomInfo roomInfo in rooms)
        {
            // An existing RoomID keeps its first info; a repeat in the list is ignored.
            if(!allRooms.ContainsKey(roomInfo.RoomID))
                allRooms.Add(roomInfo.RoomID,roomInfo);
        }
    }
    public void DeleteRoom(List<int> roomsID)
    {
        foreach (int roomID in roomsID)
        {
            if (allRooms.ContainsKey(roomID))
                allRooms.Remove(roomID);
        }
    }
    public void DeleteOneRoom(int roomID)
    {
        if (allRooms.ContainsKey(roomID))
            allRooms.Remove(roomID);
    }
    public void UpdataRoomInfo(int id, int curNum)
    {
        if (allRooms.ContainsKey(id))
        {
            allRooms[id].CurrentNum = curNum;
        }
    }
    public void ReplaceRoomInfo(int cPage, int tPage, List<int> delID, List<FuBenRoomInfo> infos)
    {
        curPage = cPage;
        totalPage = tPage;
        // Deletes run before adds, so an ID in both lists ends up with the new info: deleting 7
        // and adding 7 replaces room 7.
        DeleteRoom(delID);
        AddRoom(infos);
    }
}
