/*
 * Declares the protobuf-net contracts for a chat block list: ChatActorInfo pairs an actor's 64-bit
 * uid with a name, and ActorChatData carries a repeated list of them. Both types keep unknown tags
 * in an extension object for round-tripping.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChatActorInfo")]
	public class ChatActorInfo : IExtensible
	{
		
		/// <summary>
		/// The uid is the actor key and actorName travels alongside it as length-prefixed UTF-8.
		/// Both are tagged required, at tags 2 and 3.
		/// </summary>
		private ulong _uidActor;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get { return this._uidActor; }
			set { this._uidActor = value; }
		}
		private string _actorName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="actorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string actorName
		{
			get { return this._actorName; }
			set { this._actorName = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActorChatData")]
	public class ActorChatData : IExtensible
	{
		
		/// <summary>
		/// A read-only, never-null list at tag 2. Nothing here rejects duplicate uidActor entries,
		/// so the list keeps whatever the wire contains, in order.
		/// </summary>
		private readonly List<ChatActorInfo> _BlackList = new List<ChatActorInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="BlackList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ChatActorInfo> BlackList
		{
			get { return this._BlackList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
