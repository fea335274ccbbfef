using System;

/// <summary>
/// The cloud (ranking and save) server: its base URL from the setting CLOUD_SERVER_URL (default
/// this machine's stand-in server), the endpoint paths, and the shared pass posted as "pass" from
/// the setting CLOUD_SERVER_PASS (empty by default).
/// </summary>
public static class CommonData
{
	public static readonly string server_name = Environment.GetEnvironmentVariable("CLOUD_SERVER_URL") ?? "http://127.0.0.1:8080/";
	public static readonly string server_angou = Environment.GetEnvironmentVariable("CLOUD_SERVER_PASS") ?? string.Empty;

	public const string server_user_create = "user_create";
	public const string server_user_update = "user_update";
	public const string server_user_delete = "user_delete";
	public const string server_data_set = "data_set";
	public const string server_data_get = "data_get";
	public const string server_user_data_get = "user_data_get";
	public const string server_user_load_update = "user_load_update";
}
