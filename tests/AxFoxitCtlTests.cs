/*
 * Checks the AxFoxitCtl wrapper without a live ActiveX control. Each property access or method
 * call made before a control is attached must throw InvalidActiveXStateException carrying that
 * member's name and access kind. Calls fed to an AxFoxitCtlEventMulticaster must reach the
 * wrapper's handlers with the wrapper as sender. Creating and detaching the event sink must not
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxFOXITREADERLib;
using Xunit;

public class AxFoxitCtlTests
{
    [Fact]
    public void EveryMemberThrowsNamingItselfAndItsAccessBeforeAControlIsAttached()
    {
        AxFoxitCtl reader = new AxFoxitCtl();
        AssertInvalid("src", AxHost.ActiveXInvokeKind.PropertyGet, () => { string src = reader.src; });
        AssertInvalid("src", AxHost.ActiveXInvokeKind.PropertySet, () => reader.src = "a.pdf");
        AssertInvalid("messageHandler", AxHost.ActiveXInvokeKind.PropertyGet, () => { object handler = reader.messageHandler; });
        AssertInvalid("messageHandler", AxHost.ActiveXInvokeKind.PropertySet, () => reader.messageHandler = new object());
        AssertInvalid("OpenFile", AxHost.ActiveXInvokeKind.MethodInvoke, () => reader.OpenFile("a.pdf"));
        AssertInvalid("PrintFile", AxHost.ActiveXInvokeKind.MethodInvoke, () => reader.PrintFile());
        AssertInvalid("SetProgress", AxHost.ActiveXInvokeKind.MethodInvoke, () => reader.SetProgress(1, 2));
        AssertInvalid("postMessage", AxHost.ActiveXInvokeKind.MethodInvoke, () => reader.postMessage(new[] { "a" }));
    }

    private static void AssertInvalid(string member, AxHost.ActiveXInvokeKind kind, Action access)
    {
        // Assert.Throws fails the test if the access throws nothing or throws a different
        // exception type.
        AxHost.InvalidActiveXStateException thrown = Assert.Throws<AxHost.InvalidActiveXStateException>(access);
        // Building an exception from the expected name and kind and comparing ToString text checks
        // both values through the message the framework formats from them, so a wrong member name
        // or kind fails the test.
        Assert.Equal(new AxHost.InvalidActiveXStateException(member, kind).ToString(), thrown.ToString());
    }

    [Fact]
    public void TheControlsEventsReachTheWrappersHandlersWithTheWrapperAsSender()
    {
        AxFoxitCtl reader = new AxFoxitCtl();
        // These first calls come before any handler is subscribed and must not throw; only the
        // second pair can add to the list.
        FOXITREADERLib._IFoxitCtlEvents events = new AxFoxitCtlEventMulticaster(reader);
        events.OnError();
        events.OnMessage();

        List<string> raised = new List<string>();
        reader.OnError += (sender, e) => raised.Add("OnError " + (sender == reader));
        reader.OnMessage += (sender, e) => raised.Add("OnMessage " + (sender == reader));
        events.OnError();
        events.OnMessage();

        // Each handler records whether the sender it received is the wrapper itself, so "True"
        // means the multicaster passed the wrapper through.
        Assert.Equal(new[] { "OnError True", "OnMessage True" }, raised);
    }

    [Fact]
    public void SinkFailuresAreSwallowed()
    {
        // The test passes as long as neither the sink's creation nor its detachment throws while
        // no control is attached.
        SinkHost reader = new SinkHost();
        reader.Sink();
        reader.Detach();
    }

    /// <summary>
    /// Subclassing is the way to reach the protected CreateSink and DetachSink from a test.
    /// </summary>
    private class SinkHost : AxFoxitCtl
    {
        public void Sink()
        {
            this.CreateSink();
        }

        public void Detach()
        {
            this.DetachSink();
        }
    }
}
