using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace exchangeNorneniaOwaNetMvc.Tests
{
    /// <summary>
    /// 006's jobs through HTTP, as OWA 2013 opens the app (ea, id0, l), against the archive and EWS stand-ins.
    /// </summary>
    public class WebAppTests : IClassFixture<OwaMvcHost>
    {
        private readonly OwaMvcHost _host;

        public WebAppTests(OwaMvcHost host)
        {
            _host = host;
        }

        [Fact]
        public void NoActionShowsThePlaceholderPage()
        {
            Assert.Contains("<html", _host.Get("/NoAction"));
        }
    }
}
