/*
 * xAuthorize deserializes the authentication reply into this type and copies only accessToken into
 * bearerToken; a missing time stays DateTime.MinValue.
 */
namespace ixraLio.objekty.online.AODACi.GetToken {
    using System;
    public class GetToken {
        public string accessToken {
            get;
            set;
        }
        public string tokenType {
            get;
            set;
        }
        public DateTime createdAtUtc {
            get;
            set;
        }
        public DateTime expiresAtUtc {
            get;
            set;
        }
    }
}
