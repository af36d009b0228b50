/*
 * Checks sendsms.send against the stub, which writes a line to the console for each number: two
 * numbers give two lines that end in the code as JSON, and a malformed list gives null.
 */
using System;
using System.IO;
using AliSendSms;
using Xunit;

public class SendSmsTests
{
    [Fact]
    public void SendsTheCodeToEachNumberOrReturnsNull()
    {
        var output = new StringWriter();
        Console.SetOut(output);

        var response = sendsms.send("13800000000,13900000000", "4321");

        Assert.Equal("OK", response.Code);
        Assert.NotEmpty(response.BizId);
        var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(2, lines.Length);
        Assert.Contains(" 13800000000 ", lines[0]);
        Assert.Contains(" 13900000000 ", lines[1]);
        // TrimEnd removes a trailing "\r" that splitting on '\n' leaves behind when lines end in
        // "\r\n".
        Assert.All(lines, line => Assert.EndsWith("{\"code\":\"4321\"}", line.TrimEnd()));
        // The trailing comma leaves an empty entry after Split, so the stub throws
        // ServerException, and send is expected to return null.
        Assert.Null(sendsms.send("13800000000,", "4321"));
    }
}
