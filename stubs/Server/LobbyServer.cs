// Stand-in for the game's lobby server (not rebuilt): a plain HTTP listener on 127.0.0.1 that answers
// the client's requests from its own memory. Requests and answers are the JSON the game's models
// write ("_t" names the model); a request other than auth carries its login token in the query.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace ServerStandIn
{
	public class LobbyServer
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly object gate = new object();
		private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
		private readonly Dictionary<string, string> accounts = new Dictionary<string, string>();
		private readonly Dictionary<string, string> gcmRegistrations = new Dictionary<string, string>();
		private readonly Dictionary<string, SortedDictionary<string, SortedDictionary<int, int>>> stars = new Dictionary<string, SortedDictionary<string, SortedDictionary<int, int>>>();
		private readonly Dictionary<string, List<JsonObject>> friends = new Dictionary<string, List<JsonObject>>();

		/// <summary>Every gift request received, as "player giftType friend".</summary>
		public readonly List<string> gifts = new List<string>();

		/// <summary>Listens on 127.0.0.1 at the port, or at a free port for 0; throws when the port is
		/// in use.</summary>
		public LobbyServer(int port)
		{
			// HttpListener would share a port in use by another listener, so a plain bind first
			// refuses a busy port (and picks a free one for 0).
			using (var probe = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
			{
				probe.Bind(new IPEndPoint(IPAddress.Loopback, port));
				port = ((IPEndPoint)probe.LocalEndPoint).Port;
			}
			Address = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Address);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public string Address { get; private set; }

		public void Stop()
		{
			listener.Close();
		}

		/// <summary>A known login: auth with it and another password is refused.</summary>
		public void AddLogin(string login, string password)
		{
			lock (gate)
				passwords[login] = password;
		}

		/// <summary>Stars the server holds for a player's level (a player is a login or a device id).</summary>
		public void SetStars(string player, string campaign, int level, int count)
		{
			lock (gate)
			{
				if (!stars.ContainsKey(player))
					stars[player] = new SortedDictionary<string, SortedDictionary<int, int>>();
				if (!stars[player].ContainsKey(campaign))
					stars[player][campaign] = new SortedDictionary<int, int>();
				stars[player][campaign][level] = count;
			}
		}

		public void AddFriend(string player, string uid, string name)
		{
			lock (gate)
				Friends(player).Add(new JsonObject { ["_t"] = "FriendInfo", ["uid"] = uid, ["name"] = name });
		}

		/// <summary>The push registration id the player's device sent, or null.</summary>
		public string GetGcmRegistration(string player)
		{
			lock (gate)
				return gcmRegistrations.TryGetValue(player, out string id) ? id : null;
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string answer;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					string body = reader.ReadToEnd();
					try
					{
						lock (gate)
							answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), context.Request.QueryString, body);
					}
					catch (Exception)
					{
						answer = Error("InvalidArguments");
					}
				}
				context.Response.StatusCode = answer == null ? 404 : 200;
				byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "Not found");
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		private string Answer(string path, System.Collections.Specialized.NameValueCollection query, string body)
		{
			if (path == "auth")
				return Auth(JsonNode.Parse(body).AsObject());
			string player = query["loginToken"] != null && accounts.ContainsKey(query["loginToken"]) ? accounts[query["loginToken"]] : null;
			if (player == null)
				return Error("AuthenticationException");
			switch (path)
			{
				case "gcm/register":
					gcmRegistrations[player] = query["clientId"];
					return "true";
				case "gcm/unregister":
					gcmRegistrations.Remove(player);
					return "true";
				case "stars":
					return GetStars(player);
				case "gift":
					return Gift(player, JsonNode.Parse(body).AsObject());
			}
			return null;
		}

		/// <summary>A login token for a device, for a new login (which it registers) or for a known
		/// login with its password; LoginCredentialsWrong for a known login with another password.</summary>
		private string Auth(JsonObject request)
		{
			string login = (string)request["email"];
			string password = (string)request["password"];
			string player = (string)request["deviceId"];
			if (!string.IsNullOrEmpty(login))
			{
				if (passwords.ContainsKey(login) && passwords[login] != password)
					return Error("LoginCredentialsWrong");
				passwords[login] = password;
				player = login;
			}
			string token = Guid.NewGuid().ToString("N");
			accounts[token] = player;
			return new JsonObject { ["_t"] = "LoginToken", ["loginToken"] = token, ["userId"] = player }.ToJsonString();
		}

		private string GetStars(string player)
		{
			var result = new JsonObject();
			SortedDictionary<string, SortedDictionary<int, int>> held;
			if (stars.TryGetValue(player, out held))
			{
				foreach (var campaign in held)
				{
					var levels = new JsonObject();
					foreach (var level in campaign.Value)
						levels[level.Key.ToString()] = level.Value;
					result[campaign.Key] = levels;
				}
			}
			return new JsonObject { ["_t"] = "GetStarsResponse", ["stars"] = result }.ToJsonString();
		}

		/// <summary>Records the request and answers the player's friends, each asked one marked with
		/// DenyRequest.</summary>
		private string Gift(string player, JsonObject request)
		{
			List<JsonObject> known = Friends(player);
			foreach (JsonNode asked in request["friends"].AsArray())
			{
				string uid = (string)asked["uid"];
				gifts.Add(player + " " + (string)request["giftType"] + " " + uid);
				JsonObject friend = known.FirstOrDefault(f => (string)f["uid"] == uid);
				if (friend == null)
				{
					friend = new JsonObject { ["_t"] = "FriendInfo", ["uid"] = uid, ["name"] = (string)asked["name"] };
					known.Add(friend);
				}
				friend["DenyRequest"] = true;
			}
			var list = new JsonArray();
			foreach (JsonObject friend in known)
				list.Add(friend.DeepClone());
			return new JsonObject { ["_t"] = "GetFriendsResponse", ["friends"] = list }.ToJsonString();
		}

		private List<JsonObject> Friends(string player)
		{
			if (!friends.ContainsKey(player))
				friends[player] = new List<JsonObject>();
			return friends[player];
		}

		private static string Error(string error)
		{
			return new JsonObject { ["_t"] = "Error", ["error"] = error }.ToJsonString();
		}
	}
}
