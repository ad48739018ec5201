/*
 * Checks that API object types registered with the XMPP element factory are built as typed objects
 * when XML is parsed, and that their tag-backed properties keep their values. The constructor
 * registers the types before each test. RoundTrip then lets a test serialise an object inside a
 * jabber:client message and read it back through the factory. The tests cover enums, ints, bools,
 * dates, escaped text and Base64 bytes. They also check absent tags, unknown enum names, and
 * elements in a namespace that was not registered.
 */
using System;
using agsXMPP.Factory;
using agsXMPP.Xml.Dom;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using Xunit;

namespace SyraLin.Tests
{
    /// <summary>A1: registered API objects come back typed from a parsed stanza and keep their fields.</summary>
    public class ApiObjectsTests
    {
        /// <summary>
        /// xunit builds a new instance for every fact, so registration runs before each test.
        /// </summary>
        public ApiObjectsTests() { RegisterAPIObjects.Register(); }

        private static T RoundTrip<T>(T item) where T : Element
        {
            Element msg = new Element("message", null, "jabber:client");
            msg.SetAttribute("to", "SyraLin:client");
            msg.AddChild(item);
            // ToString yields XML text, so the parse goes back through the factory. A cast of null
            // is allowed, so if the child did not become a T the result is null rather than a cast
            // error.
            return (T)ElementFactory.Parse(msg.ToString()).SelectSingleElement(typeof(T));
        }

        [Fact]
        public void RegisteredStanzaParsesIntoTypedObject()
        {
            Element msg = ElementFactory.Parse(
                "<message to='SyraLin:client' xmlns='jabber:client'>" +
                "<oAuth xmlns='syralin:oAuth'><Email>op@example.com</Email><UserID>42</UserID>" +
                "<PassedAuth>True</PassedAuth><Presence>Away</Presence><DisplayName>A &amp; B</DisplayName></oAuth></message>");

            Assert.True(msg.HasTag(typeof(oAuth)));
            oAuth auth = (oAuth)msg.SelectSingleElement(typeof(oAuth));
            Assert.Equal("op@example.com", auth.Email);
            Assert.Equal(42, auth.UserID);
            Assert.True(auth.PassedAuth);
            Assert.Equal(UserPresence.Away, auth.Presence);
            Assert.Equal("A & B", auth.DisplayName);
            Assert.False(auth.IsAdmin);                          // absent bool tag
            Assert.Null(auth.AuthMessage);                       // absent string tag
        }

        [Fact]
        public void UnregisteredOrWrongNamespaceStaysPlainElement()
        {
            Element msg = ElementFactory.Parse(
                "<message xmlns='jabber:client'><oAuth xmlns='other:oAuth'><Email>x</Email></oAuth><oPing xmlns='syralin:oPing'/></message>");
            // The element has the right name but another namespace, so the factory leaves it
            // untyped. Selecting by name still reaches its tags.
            Assert.False(msg.HasTag(typeof(oAuth)));
            Assert.Equal("x", msg.SelectSingleElement("oAuth").GetTag("Email"));
            Assert.IsType<oPing>(msg.SelectSingleElement("oPing"));
        }

        [Fact]
        public void TagsRoundTripEnumsByNameIntsBoolsAndDates()
        {
            DateTime placed = new DateTime(2024, 3, 5, 14, 30, 0);
            oCallbackRequest req = new oCallbackRequest
            {
                CallBackID = 7, HasRead = 2, OperatorID = -1, Question = "Call <me> & \"soon\"",
                DatePlaced = placed, CallBackUpdateType = CallBackRequestUpdateType.NoteAppended
            };
            // Enums are written as their member name, not their number.
            Assert.Contains("<CallBackUpdateType>NoteAppended</CallBackUpdateType>", req.ToString());

            oCallbackRequest back = RoundTrip(req);
            Assert.Equal(7, back.CallBackID);
            Assert.Equal(2, back.HasRead);
            Assert.Equal(-1, back.OperatorID);
            // Angle brackets, ampersand and quotes must be escaped on write and restored on parse.
            Assert.Equal("Call <me> & \"soon\"", back.Question);
            Assert.Equal(placed, back.DatePlaced);
            Assert.Equal(CallBackRequestUpdateType.NoteAppended, back.CallBackUpdateType);

            oChatRequestEnd end = RoundTrip(new oChatRequestEnd { Help_Session_ID = 9, EndChatRequest = false, IsDeniedRequest = true });
            Assert.Equal(9, end.Help_Session_ID);
            Assert.False(end.EndChatRequest);
            Assert.True(end.IsDeniedRequest);

            // Members whose names differ only in case stay apart.
            Assert.Equal(ObjectUpdateType.DELETE, RoundTrip(new oDepartment { UpdateType = ObjectUpdateType.DELETE }).UpdateType);
            Assert.Equal(ObjectUpdateType.Delete, RoundTrip(new oDepartment { UpdateType = ObjectUpdateType.Delete }).UpdateType);
        }

        [Fact]
        public void MissingEnumTagReadsMinusOneAndUnknownNameThrows()
        {
            oWebsite site = new oWebsite();
            Assert.Equal(-1, (int)site.UpdateStatus);           // ClientP tests for this value
            Assert.Equal(0, site.ID);

            site.SetTag("UpdateType", "NoSuchMember");
            // The tag is read when the getter runs, so the bad name only throws at that point.
            Assert.Throws<ArgumentException>(() => site.UpdateType);
        }

        [Fact]
        public void ImageBytesTravelAsBase64AndNullDropsTheTag()
        {
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0xFF };
            oIconItem icon = new oIconItem { ID = 3, OnlineBinaryData = png };
            // The property is stored as the Base64 text of the array.
            Assert.Equal(Convert.ToBase64String(png), icon.GetTag("OnlineBinaryData"));

            oIconItem back = RoundTrip(icon);
            Assert.Equal(png, back.OnlineBinaryData);
            Assert.Null(back.OfflineBinaryData);

            // Assigning null removes the tag instead of writing an empty one.
            back.OnlineBinaryData = null;
            Assert.False(back.HasTag("OnlineBinaryData"));
        }
    }
}
