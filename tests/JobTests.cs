using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Generated.DEMO_ArrayBuilderLibrary;
using LogicBase.Core.Data;
using MyServiceDynamicService;
using Xunit;

public class JobTests {
    [Fact]
    public void ToStringListsTheMarkedPropertiesWithNullAsEmpty() {
        string[] lines = new ArrayBuilderType { FName = "Ann", LName = "Lee" }.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Equal("Type: ArrayBuilderType", lines[0]);
        // The lines are sorted ordinally so the test does not depend on the order ToString emits
        // them. The null Email still appears, as "Email: ".
        Assert.Equal(new[] { "Email: ", "FName: Ann", "LName: Lee" }, lines.Skip(1).OrderBy(l => l, StringComparer.Ordinal));
    }

    [Fact]
    public void HandlerCreatesRecordsAndRefusesOtherTypes() {
        AbstractDataHandler handler = new ArrayBuilderTypeDataHandler();
        Assert.IsType<ArrayBuilderType>(handler.CreateNew(false));
        // The array form must start empty, which keeps the example's record count exact.
        Assert.Empty(Assert.IsType<ArrayBuilderType[]>(handler.CreateNew(true)));
        Assert.False(handler.CanConvert(typeof(string)));
        Assert.True(handler.CanConvert(typeof(ArrayBuilderType)));
    }

    [Fact]
    public void ExecuteSendsTheReportToTheServiceAndTracesIt() {
        // Port 0 makes the system pick a free port. Stopping the listener releases the port so
        // HttpListener can bind it.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        var output = new StringWriter();
        // A background thread keeps the endless Serve loop from holding the test process open.
        new Thread(() => GlobalExceptionHandler.Program.Serve(prefix, output)) { IsBackground = true }.Start();
        var trace = new StringWriter();
        Trace.Listeners.Add(new TextWriterTraceListener(trace));
        var service = new MyService { Url = prefix + "GlobalExceptionHandler/MyService.asmx", Timeout = 10000 };
        // Retries only connection failures, every 100 ms for up to 50 tries. The 50th failure, or
        // any other error, escapes and fails the test.
        for (int tries = 1; ; tries++) {
            try {
                service.Execute("id-1", "Project", "Model", "Component", "Refused", "at Step()", "line one\nline two", "user", "admin", new DateTime(2026, 12, 13, 10, 11, 12));
                break;
            } catch (WebException e) when (e.Status == WebExceptionStatus.ConnectFailure && tries < 50) {
                Thread.Sleep(100); // the stand-in is not listening yet
            }
        }
        Assert.Contains("ExceptionMessage: Refused\nErrorStackTrace: at Step()\nProcessData: line one\nline two\n", output.ToString().Replace(Environment.NewLine, "\n"));
        Assert.Contains("ExceptionDateTime: 2026-12-13T10:11:12", output.ToString());
        // Flushes first so the listener has written the traced request and response into the
        // StringWriter before it is read.
        Trace.Flush();
        Assert.Contains("<ProcessAdmin>admin</ProcessAdmin>", trace.ToString());
        Assert.Contains("ExecuteResponse", trace.ToString());
    }
}
