// Stand-in for PlayFab (PlayFab, PlayFab.ClientModels, PlayFab.Json, PlayFab.Internal), the game's
// server, which is not rebuilt here. CloudScript results come from the JSON file that CLOUD_DATA names
// (an object keyed by function name; a function missing from it answers null); without that file every
// call goes to its error callback, as when offline. Each call is printed with its parameters, and its
// callback comes on a later frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
    public static class PlayFabSettings
    {
        public static string TitleId;
    }

    public class PlayFabError
    {
        public string ErrorMessage;
    }

    public static class SimpleJson
    {
        public static string SerializeObject(object json) => JsonSerializer.Serialize(json, Internal.PlayFabUtil.ApiSerializerStrategy);

        public static T DeserializeObject<T>(string json, JsonSerializerOptions strategy) => JsonSerializer.Deserialize<T>(json, strategy);
    }

    public static class PlayFabClientAPI
    {
        static HashSet<string> accounts = new HashSet<string>();

        public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData)
        {
            // PlayFabId is the first 16 hex digits of the CustomId's SHA-256, so the same id
            // always maps to the same player, and NewlyCreated is true only for its first login in
            // this process. CreateAccount is ignored, so an unknown id never gets PlayFab's
            // account-not-found error.
            Call("LoginWithCustomID", request, errorCallback, cloud => resultCallback(new LoginResult
            {
                PlayFabId = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(request.CustomId))).Substring(0, 16),
                NewlyCreated = accounts.Add(request.CustomId),
            }));
        }

        public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback, object customData)
        {
            // FunctionParameter is only printed: the answer is the CLOUD_DATA entry for the
            // function name, and an entry that is not a JSON object also gives null.
            Call("ExecuteCloudScript", request, errorCallback, cloud => resultCallback(new ExecuteCloudScriptResult
            {
                FunctionName = request.FunctionName,
                FunctionResult = cloud.TryGetProperty(request.FunctionName, out var result) && result.ValueKind == JsonValueKind.Object ? new Json.JsonObject(result) : null,
            }));
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData)
        {
            Call("UpdateUserTitleDisplayName", request, errorCallback, cloud => resultCallback(new UpdateUserTitleDisplayNameResult { DisplayName = request.DisplayName }));
        }

        static void Call(string api, object request, Action<PlayFabError> errorCallback, Action<JsonElement> answer)
        {
            Console.WriteLine("[PlayFab] " + api + " " + SimpleJson.SerializeObject(request));
            string file = Environment.GetEnvironmentVariable("CLOUD_DATA");
            UnityPlayer.Later(() =>
            {
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    errorCallback(new PlayFabError { ErrorMessage = "Cannot reach the server." });
                    return;
                }
                using var cloud = JsonDocument.Parse(File.ReadAllText(file));
                answer(cloud.RootElement.Clone());
            });
        }
    }
}

namespace PlayFab.Json
{
    /// <summary>A CloudScript result: its members by name, a nested one as its JSON text.</summary>
    public class JsonObject : Dictionary<string, object>
    {
        public JsonObject(JsonElement json)
        {
            foreach (var member in json.EnumerateObject()) this[member.Name] = member.Value;
        }

        public override string ToString() => SimpleJson.SerializeObject(this);
    }
}

namespace PlayFab.Internal
{
    public static class PlayFabUtil
    {
        public static JsonSerializerOptions ApiSerializerStrategy = new JsonSerializerOptions { IncludeFields = true };
    }
}

namespace PlayFab.ClientModels
{
    public class LoginWithCustomIDRequest
    {
        public string TitleId, CustomId;
        public bool? CreateAccount;
    }

    public class LoginResult
    {
        public string PlayFabId;
        public bool NewlyCreated;
    }

    public class ExecuteCloudScriptRequest
    {
        public string FunctionName;
        public object FunctionParameter;
        public bool? GeneratePlayStreamEvent;
    }

    public class ExecuteCloudScriptResult
    {
        public string FunctionName;
        public object FunctionResult;
    }

    public class UpdateUserTitleDisplayNameRequest
    {
        public string DisplayName;
    }

    public class UpdateUserTitleDisplayNameResult
    {
        public string DisplayName;
    }
}
