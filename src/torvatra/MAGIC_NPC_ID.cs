namespace torvatra
{
  /// <summary>
  /// Object ids of the NPCs the player can talk to in the main city (NPCObject.onSureEnter compares
  /// DmObject.ObjectID, the rallavio_npc row id, against these). The rows' ids are not in src; the
  /// numbers here are this client's own, in the order NPCObject lists them, and the NPC table must
  /// use the same ones.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MAGIC_NPC_ID")]
  public enum MAGIC_NPC_ID
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NPC_LOBBY", Value=1)]
    NPC_LOBBY = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_MANOR", Value=2)]
    NPC_MANOR = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_STAR", Value=3)]
    NPC_STAR = 3,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_KNOWLEDGE", Value=4)]
    NPC_KNOWLEDGE = 4,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_TASK", Value=5)]
    NPC_TASK = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_NOTICE", Value=6)]
    NPC_NOTICE = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_SHOP", Value=7)]
    NPC_SHOP = 7,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_AUCTION", Value=8)]
    NPC_AUCTION = 8,

    [global::ProtoBuf.ProtoEnum(Name=@"NPC_PANDA", Value=9)]
    NPC_PANDA = 9
  }
}
