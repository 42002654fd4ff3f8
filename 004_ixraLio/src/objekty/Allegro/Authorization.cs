/*
 * Holds a token response read by Newtonsoft.Json, each property bound to its snake_case JSON key;
 * a missing or null refresh expiry leaves RefreshTokenExpiresIn null.
 */
namespace ixraLio.objekty.Allegro
{
	using Newtonsoft.Json;
	using System;

	public class Authorization
	{
        [JsonProperty("refresh_token_expires_in")]
        public Nullable<DateTime> RefreshTokenExpiresIn { get; set; }

        [JsonProperty("access_token")]
		public string AccessToken { get; set; }

		/// <summary>
		/// ExpiresIn is kept as text, so callers must parse it before doing any time arithmetic
		/// with it.
		/// </summary>
		[JsonProperty("expires_in")]
		public string ExpiresIn { get; set; }

		[JsonProperty("jti")]
		public string JTI { get; set; }

		[JsonProperty("refresh_token")]
		public string RefreshToken { get; set; }

		[JsonProperty("scope")]
		public string Scope { get; set; }

		[JsonProperty("token_type")]
		public string TokenType { get; set; }

		[JsonProperty("sandbox")]
		public bool Sandbox { get; set; }
	}
} // ixraLio.objekty.Allegro
