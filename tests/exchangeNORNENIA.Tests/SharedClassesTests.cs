using System;
using System.Diagnostics;
using exchangeNORNENIA.Managers;
using SharedClasses;
using SharedClasses.Common;
using SharedClasses.Common.Id;
using Xunit;

namespace exchangeNORNENIA.Tests
{
    public class SharedClassesTests
    {
        [Fact]
        public void IdsParseAndConvert()
        {
            // Only the first '|' splits. The part before it is the .msg path, and the rest, pipes
            // included, is the entry id.
            var complex = new ComplexEntryId(@"C:\cache\a.msg|0000AB|CD");
            Assert.Equal(@"C:\cache\a.msg", complex.MsgPath);
            Assert.Equal("0000AB|CD", complex.EntryId);
            Assert.True("x|y".IsComplexEntryId());
            Assert.False("0000AB".IsComplexEntryId());
            // Without '|', the whole string is the entry id and MsgPath is null.
            var plain = new ComplexEntryId("0000AB");
            Assert.Null(plain.MsgPath);
            Assert.Equal("0000AB", plain.EntryId);
            Assert.Equal("0000AB", new EntryId("0000AB").ToString());
            Assert.Equal("AAMkAD=", new EwsId("AAMkAD=").ToString());
        }

        [Fact]
        public void HexConvertsBothWays()
        {
            Assert.Equal("003CFF", HexUtils.ByteArrayToHexString(new byte[] { 0x00, 0x3C, 0xFF }));
            // Output is upper case, and input accepts either case.
            Assert.Equal(new byte[] { 0x00, 0x3C, 0xFF }, HexUtils.HexStringToByteArray("003cFF"));
            // Surrounding spaces pass; a "0x" prefix does not.
            Assert.True(HexUtils.IsValidHexNumber(" 0aF9 "));
            Assert.False(HexUtils.IsValidHexNumber("0x1F"));
            // A non-hex digit throws IndexOutOfRangeException, not FormatException.
            Assert.Throws<IndexOutOfRangeException>(() => HexUtils.HexStringToByteArray("0G"));
        }

        [Fact]
        public void RetryUntilSuccessOrAllFailures()
        {
            int calls = 0;
            // Do returns the first success: two throws, then 3 on the third of up to five tries.
            // If every try fails, one AggregateException holds each failure.
            Assert.Equal(3, Retry.Do(() => { if (++calls < 3) throw new InvalidOperationException(); return calls; }, TimeSpan.Zero, 5));
            var all = Assert.Throws<AggregateException>(() => Retry.Do(() => { throw new TimeoutException(); }, TimeSpan.Zero, 2));
            Assert.Equal(2, all.InnerExceptions.Count);
        }

        [Fact]
        public void DeepCopyAndRandomSleep()
        {
            var server = new ExpServerInfo { ServerName = "EX1", ExchangeVersion = 15 };
            ExpServerInfo copy = GenericObjectCopier<ExpServerInfo>.DeepCopy(server);
            Assert.NotSame(server, copy);
            Assert.Equal("EX1", copy.ServerName);
            // DeepCopy of null gives null.
            Assert.Null(GenericObjectCopier<ExpServerInfo>.DeepCopy(null));

            var watch = Stopwatch.StartNew();
            TimeUtil.SleepRandomTime();
            // The range allows a random sleep of about 0.1 to 3 s.
            Assert.InRange(watch.ElapsedMilliseconds, 90, 3000);
        }

        [Fact]
        public void BrandResourcesHoldTheLicenseUrl()
        {
            Assert.Equal("http://localhost/ExNornenia/Licensing/LicenseService.asmx", ResourceHandling.LicenseURL);
        }
    }
}
