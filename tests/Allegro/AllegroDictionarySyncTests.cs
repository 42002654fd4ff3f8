using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using allegro_api.obiekty.Allegro;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Allegro
{
    /// <summary>
    /// The Allegro dictionary import (AllegroSync.AllegroSyncService: categories, category
    /// parameters) reads the shop's stored rows before asking Allegro: with no SQL Server it asks
    /// nothing, keeps its error and hands back no rows.
    /// </summary>
    [Collection("SendHelperREST")]
    public class AllegroDictionarySyncTests
    {
        [Fact]
        public void WithoutTheDatabaseNothingIsAskedAndTheErrorIsKept()
        {
            Type type = typeof(RESTApi).Assembly.GetType("AllegroSync.AllegroSyncService");
            var allegro = (bralaVik.Rejestry.Helpers.Allegro)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Allegro));
            allegro.RESTAccessToken = "token-1";
            allegro.RESTAccessTokenExpires = DateTime.Now.AddDays(1);

            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"categories\":[],\"parameters\":[]}" }))
            {
                RESTApi.ApiUrl = server.Url;
                object sync = Activator.CreateInstance(type);
                type.GetProperty("Conn").SetValue(sync, new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=emo;User ID=x;Password=y;Connect Timeout=2"));
                type.GetProperty("IdUstawienia").SetValue(sync, 3);
                type.GetMethod("SetMarketplace").Invoke(sync, new object[] { allegro });

                var categories = (ICollection)type.GetMethod("SyncCategories").Invoke(sync, null);
                Assert.Empty(categories);
                Assert.StartsWith("Pobieranie kategorii nie zakończone powodzeniem.", (string)type.GetMethod("GetLastError").Invoke(sync, null));

                type.GetMethod("SetLastError").Invoke(sync, new object[] { null });
                Assert.Null(type.GetMethod("ImportParameters").Invoke(sync, new object[] { new List<int> { 7 }, (BackgroundWorker)null }));
                Assert.False(string.IsNullOrEmpty((string)type.GetMethod("GetLastError").Invoke(sync, null)));

                Assert.Empty(server.Requests);
            }
        }
    }
}
