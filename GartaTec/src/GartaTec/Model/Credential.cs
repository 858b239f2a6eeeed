/*
 * Models credentials read from JSON with Newtonsoft.Json. CredentialContainer accepts the list
 * under either the 1.0 or the 2.0 SCIM credential key and exposes it through Credentials.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GartaTec.Model
{
    public class Credential
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "partNumber")]
        public string PartNumber { get; set; }

        [JsonProperty(PropertyName = "cardNumber")]
        public int CardNumber { get; set; }

        [JsonProperty(PropertyName = "status")]
        public CredentialStatus Status { get; set; }
    }

    public class CredentialContainer
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "urn:hid:scim:api:ma:1.0:Credential")]
        public List<Credential> Credentials { get; set; }

        /// <summary>
        /// Has only a setter, so it is filled when JSON is read but never written out. If both keys
        /// appear, the one read later replaces Credentials.
        /// </summary>
        [JsonProperty(PropertyName = "urn:hid:scim:api:ma:2.0:Credential")]
        private List<Credential> Credentialsv2
        {
            set => Credentials = value;
        }
    }
}
