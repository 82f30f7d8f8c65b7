/*
 * Script-side networking for the current world: connecting, server listing, reading received
 * messages and sending named byte payloads. Every call forwards to InternalCalls with
 * ScriptInternals.CurrentWorldId read at call time. All send overloads funnel into the private
 * Send, with NetworkWriter variants flattened to byte arrays first. Received messages are copied
 * index by index from the native queue by GetMessages and wrapped in NetworkMessage values whose
 * sender and target are entities built from net ids. SearchServers and GetServers are separate
 * calls, and GetServers copies the listing held by native code at the moment it is called.
 */
using System;
using System.Numerics;

namespace Velletor.EngineScripting
{
	/// <summary>
	/// Snapshot of one received message; the constructor stores the payload array by reference, so
	/// changing that array changes what CreateReader sees.
	/// </summary>
	public readonly struct NetworkMessage
	{
		public string Name { get; }
		public uint SenderClientId { get; }
		public Entity Sender { get; }
		public Entity Target { get; }
		/// <summary>
		/// Net ids are rebuilt from the entity ids, which GetMessages creates from the sender and
		/// target net ids.
		/// </summary>
		public NetId SenderNetId => new(Sender.Id);
		public NetId TargetNetId => new(Target.Id);
		public byte[] Payload { get; }

		internal NetworkMessage(string name, uint senderClientId, Entity sender, Entity target, byte[] payload)
		{
			Name = name;
			SenderClientId = senderClientId;
			Sender = sender;
			Target = target;
			Payload = payload;
		}

		public NetworkReader CreateReader() => new(Payload);
	}

	/// <summary>
	/// Field order matches GetServers: the four strings come from text indices 0 to 3 and the four
	/// counts from number indices 0 to 3, in that order.
	/// </summary>
	public readonly record struct NetworkServerInfo(
		string Address,
		string Name,
		string Game,
		string Map,
		uint Players,
		uint Bots,
		uint MaxPlayers,
		uint PingMilliseconds
	);

	public static class Network
	{
		public static bool Connect(string address, string playerName) => InternalCalls.Network_Connect(ScriptInternals.CurrentWorldId, address, playerName);
		public static void Disconnect() => InternalCalls.Network_Disconnect(ScriptInternals.CurrentWorldId);
		public static NetworkConnectionState ConnectionState =>
			(NetworkConnectionState)InternalCalls.Network_GetConnectionState(ScriptInternals.CurrentWorldId);

		public static void SearchServers() => InternalCalls.Network_SearchServers(ScriptInternals.CurrentWorldId);
		/// <summary>
		/// Reads the count once, then fetches each field of entry i with a separate native call; a
		/// count of 0 yields an empty array.
		/// </summary>
		public static NetworkServerInfo[] GetServers()
		{
			ulong worldId = ScriptInternals.CurrentWorldId;
			uint count = InternalCalls.Network_GetServerCount(worldId);
			NetworkServerInfo[] servers = new NetworkServerInfo[count];
			for (uint i = 0; i < count; ++i)
				servers[i] = new NetworkServerInfo(
					InternalCalls.Network_GetServerText(worldId, i, 0),
					InternalCalls.Network_GetServerText(worldId, i, 1),
					InternalCalls.Network_GetServerText(worldId, i, 2),
					InternalCalls.Network_GetServerText(worldId, i, 3),
					InternalCalls.Network_GetServerNumber(worldId, i, 0),
					InternalCalls.Network_GetServerNumber(worldId, i, 1),
					InternalCalls.Network_GetServerNumber(worldId, i, 2),
					InternalCalls.Network_GetServerNumber(worldId, i, 3)
				);
			
			return servers;
		}

		public static NetworkRuntimeMode Mode => (NetworkRuntimeMode)InternalCalls.Network_GetMode(ScriptInternals.CurrentWorldId);
		/// <summary>
		/// Both query Mode afresh each time; when the mode is neither Server nor Client, both are
		/// false.
		/// </summary>
		public static bool IsServer => Mode == NetworkRuntimeMode.Server;
		public static bool IsClient => Mode == NetworkRuntimeMode.Client;
		public static bool IsConnected => InternalCalls.Network_IsConnected(ScriptInternals.CurrentWorldId);
		public static uint LocalClientId => InternalCalls.Network_GetLocalClientId(ScriptInternals.CurrentWorldId);
		/// <summary>
		/// Builds an entity in the current world whose id is the local net id, the same
		/// net-id-as-entity-id convention GetMessages uses.
		/// </summary>
		public static Entity LocalPlayer => new(ScriptInternals.CurrentWorldId, InternalCalls.Network_GetLocalNetId(ScriptInternals.CurrentWorldId));
		public static NetId LocalPlayerNetId => new(InternalCalls.Network_GetLocalNetId(ScriptInternals.CurrentWorldId));

		/// <summary>
		/// Messages leaves the native queue intact, so repeated reads see the same messages;
		/// ConsumeMessages clears it after copying, so each message is returned once.
		/// </summary>
		public static NetworkMessage[] Messages => GetMessages(false);
		public static NetworkMessage[] ConsumeMessages() => GetMessages(true);
		public static void ClearMessages() => InternalCalls.Network_ClearMessages(ScriptInternals.CurrentWorldId);

		/// <summary>
		/// Writer overloads serialise with ToArray; a null writer sends an empty payload rather
		/// than failing.
		/// </summary>
		public static bool SendToServer(string name, NetworkWriter writer, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToServer(name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		/// <summary>
		/// Server sends pass 0 for both the client id and the target net id.
		/// </summary>
		public static bool SendToServer(string name, byte[] payload, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.Server, 0, 0, name, payload, delivery);

		public static bool SendToClient(uint clientId, string name, NetworkWriter writer, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToClient(clientId, name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		public static bool SendToClient(uint clientId, string name, byte[] payload, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.Client, clientId, 0, name, payload, delivery);

		public static bool SendToAllClients(string name, NetworkWriter writer, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToAllClients(name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		public static bool SendToAllClients(string name, byte[] payload, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.AllClients, 0, 0, name, payload, delivery);

		public static bool SendToAllClientsExceptSender(string name, NetworkWriter writer, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToAllClientsExceptSender(name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		/// <summary>
		/// Passes 0 as the excluded client, unlike the overloads that take a source message, which
		/// pass that message's SenderClientId.
		/// </summary>
		public static bool SendToAllClientsExceptSender(string name, byte[] payload, NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.AllClientsExceptSender, 0, 0, name, payload, delivery);

		public static bool SendToAllClientsExceptSender(
			NetworkMessage sourceMessage,
			string name,
			NetworkWriter writer,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToAllClientsExcept(sourceMessage.SenderClientId, name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		public static bool SendToAllClientsExceptSender(
			NetworkMessage sourceMessage,
			string name,
			byte[] payload,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToAllClientsExcept(sourceMessage.SenderClientId, name, payload, delivery);

		public static bool SendToAllClientsExcept(
			uint excludedClientId,
			string name,
			NetworkWriter writer,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToAllClientsExcept(excludedClientId, name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		/// <summary>
		/// Uses the AllClientsExceptSender target with the given id in the client-id slot, so the
		/// caller picks which client is skipped.
		/// </summary>
		public static bool SendToAllClientsExcept(
			uint excludedClientId,
			string name,
			byte[] payload,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.AllClientsExceptSender, excludedClientId, 0, name, payload, delivery);

		/// <summary>
		/// The checked cast makes an entity Handle beyond uint range throw OverflowException
		/// instead of truncating to a different id.
		/// </summary>
		public static bool SendToServerTarget(
			string name,
			Entity target,
			NetworkWriter writer,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.Server, 0, checked((uint)target.Handle),
				name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		public static bool SendToServerTarget(
			string name,
			Entity target,
			byte[] payload,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.Server, 0, checked((uint)target.Handle),
				name, payload, delivery);

		/// <summary>
		/// Unwraps the NetId and goes through the uint overload.
		/// </summary>
		public static bool SendToServerTarget(
			string name,
			NetId target,
			NetworkWriter writer,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			SendToServerTarget(name, target.Value, writer, delivery);

		public static bool SendToServerTarget(
			string name,
			uint targetNetId,
			NetworkWriter writer,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.Server, 0, targetNetId,
				name, writer?.ToArray() ?? Array.Empty<byte>(), delivery);

		public static bool SendToServerTarget(
			string name,
			uint targetNetId,
			byte[] payload,
			NetworkDelivery delivery = NetworkDelivery.Reliable) =>
			Send(NetworkMessageTarget.Server, 0, targetNetId, name, payload, delivery);

		private static bool Send(
			NetworkMessageTarget target,
			uint clientId,
			uint targetNetId,
			string name,
			byte[] payload,
			NetworkDelivery delivery)
		{
			// A null, empty or whitespace name returns false without reaching native code.
			if (string.IsNullOrWhiteSpace(name))
				return false;

			// Enums are passed as their uint values, and a null payload is sent as empty, so
			// native code never receives null.
			return InternalCalls.Network_SendMessage(
				ScriptInternals.CurrentWorldId,
				(uint)target,
				clientId,
				targetNetId,
				name,
				payload ?? Array.Empty<byte>(),
				(uint)delivery);
		}

		private static NetworkMessage[] GetMessages(bool clear)
		{
			ulong worldId = ScriptInternals.CurrentWorldId;
			uint count = InternalCalls.Network_GetMessageCount(worldId);
			// An empty queue returns the shared empty array and skips ClearMessages even when
			// clear is true.
			if (count == 0)
				return Array.Empty<NetworkMessage>();

			NetworkMessage[] messages = new NetworkMessage[count];
			for (uint i = 0; i < count; ++i)
			{
				// Net ids are used directly as entity ids in the current world.
				uint senderNetId = InternalCalls.Network_GetMessageSenderNetId(worldId, i);
				uint targetNetId = InternalCalls.Network_GetMessageTargetNetId(worldId, i);
				messages[i] = new NetworkMessage(
					InternalCalls.Network_GetMessageName(worldId, i),
					InternalCalls.Network_GetMessageSenderClientId(worldId, i),
					new Entity(worldId, senderNetId),
					new Entity(worldId, targetNetId),
					InternalCalls.Network_GetMessagePayload(worldId, i));
			}

			// Clearing comes only after every index has been read, because the loop reads entries
			// by index from the native queue.
			if (clear)
				InternalCalls.Network_ClearMessages(worldId);

			return messages;
		}
	}
}
