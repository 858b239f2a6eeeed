using System;
using System.Configuration;
using Siemens.EvraVik.HR.API.Client.Common;
using Xunit;

namespace Tests
{
    // These tests rewrite the test assembly's config (Tests.dll.config is the "exe" config here): they run alone.
    [CollectionDefinition("ClientConfig", DisableParallelization = true)]
    public class ClientConfigCollection
    {
    }

    // The service's configuration reader and the HR API client's Utility.
    [Collection("ClientConfig")]
    public class ClientUtilityTests
    {
        private readonly ConfigurationReader reader = new ConfigurationReader();

        // The setting as saved in the config file. (ConfigurationManager.AppSettings keeps the values read at start on
        // Mono: its RefreshSection does nothing.)
        private static string Saved(string key) =>
            ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;

        [Fact]
        public void ConfigurationReaderReadsKeysAndUpdatesTheExeConfig()
        {
            Assert.Equal("application/json", reader.GetConfigValue("HeaderMediaType"));
            Assert.Equal("sectionValue", reader.GetConfigValue("sectionKey", "clientTestSection"));
            try
            {
                reader.UpdateSetting("ApiTimeout", "90");
                Assert.Equal("90", Saved("ApiTimeout"));
            }
            finally
            {
                reader.UpdateSetting("ApiTimeout", "180");
            }
        }

        [Fact]
        public void MissingKeysSectionsAndSettingsGiveNullEmptyOrThrow()
        {
            Assert.Null(reader.GetConfigValue("NoSuchKey"));
            Assert.Equal("", reader.GetConfigValue("NoSuchKey", "clientTestSection"));
            Assert.Equal("", reader.GetConfigValue("sectionKey", "noSuchSection"));
            Assert.Throws<NullReferenceException>(() => reader.UpdateSetting("NoSuchKey", "x"));
        }

        [Fact]
        public void UtilityRewritesHrApiHostUrlWithANewServerName()
        {
            var utility = new DomainService().UtilityObject;
            Assert.Equal("http://localhost:8744", utility.GetServerAddress());
            Assert.True(utility.IsValidSernameAndPort("localhost:9744"));
            Assert.Equal("http://localhost:9744", utility.GetApiUrl("localhost:9744"));
            try
            {
                utility.UpdateServerName("localhost:9744");
                Assert.Equal("http://localhost:9744", Saved("HrApiHostUrl"));
            }
            finally
            {
                reader.UpdateSetting("HrApiHostUrl", "http://localhost:8744");
            }
        }

        [Fact]
        public void SameServerAddressIsKeptAndOnlyNameColonPortIsValid()
        {
            var utility = new DomainService().UtilityObject;
            // The stored address without its scheme, compared ignoring case: the same address is not written again.
            utility.UpdateServerName("LOCALHOST:8744");
            Assert.Equal("http://localhost:8744", Saved("HrApiHostUrl"));
            foreach (var value in new[] { "localhost:80", "localhost:44300" })
                Assert.True(utility.IsValidSernameAndPort(value));
            foreach (var value in new[] { null, "localhost", "localhost:-123", "localhost:65536", "localhost:87a4", ":8744", "a:b:8744" })
                Assert.False(utility.IsValidSernameAndPort(value));
        }
    }
}
