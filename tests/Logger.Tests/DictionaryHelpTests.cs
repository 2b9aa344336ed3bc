/*
 * Checks how DictionaryHelp turns a tag and its value into a short note, and how AddCommentsToXml
 * uses those notes on a multi-line XML message. It strips leading indentation from each line and
 * adds the note as an XML comment after each leaf element. The same result is expected whether
 * lines end in CRLF or LF.
 */
using Xunit;

namespace Logger.Tests {
    public class DictionaryHelpTests {
        [Fact]
        public void GetHelpGivesTheNoteOfATagAndItsValue() {
            Assert.Equal("SUCCESS", DictionaryHelp.GetHelp("ResultCode", "0"));
        }

        [Fact]
        public void GetHelpLooksUpLongValuesByTheTagAloneAndUnknownPairsGiveNothing() {
            // A long value such as this nine-digit terminal id is expected to fall back to the
            // tag's own note, while a value with no entry for ResultCode gives "".
            Assert.Equal("Terminal ID", DictionaryHelp.GetHelp("TerminalId", "123456789"));
            Assert.Equal("", DictionaryHelp.GetHelp("ResultCode", "99999"));
            Assert.Equal("Entry is Missing in valid cards file Isracard", DictionaryHelp.GetHelp("AshStatus", "150"));
            Assert.Equal("Don't display the Cancel button on the screen", DictionaryHelp.GetHelp("CancelButton", "0"));
        }

        [Fact]
        public void AddCommentsToXmlAnnotatesEachLeafElementThatHasANote() {
            // Leading spaces and tabs go, a note follows its element on the same line, and Other
            // has no note, so its line stays bare.
            var xml = "<Response>\r\n    <ResultCode>0</ResultCode>\r\n\t<Language>iw_IL</Language>\r\n    <Other>x</Other>\r\n</Response>";
            Assert.Equal("<Response>\r\n<ResultCode>0</ResultCode><!-- SUCCESS -->\r\n<Language>iw_IL</Language><!-- Hebrew -->\r\n<Other>x</Other>\r\n</Response>", DictionaryHelp.AddCommentsToXml(xml));
            Assert.Equal(DictionaryHelp.AddCommentsToXml(xml), DictionaryHelp.AddCommentsToXml(xml.Replace("\r\n", "\n")));
        }

        [Fact]
        public void AddCommentsToXmlPassesRecordsThroughAndEmptiesTinyMessages() {
            // A Record line passes through with no note. From the BlockData line only the tab is
            // dropped and its two spaces stay.
            Assert.Equal("<Response>\r\n<Record>1</Record>\r\n</Response>", DictionaryHelp.AddCommentsToXml("<Response>\r\n\t<Record>1</Record>\r\n</Response>"));
            Assert.Equal("<R>\r\n  <BlockData>AB</BlockData>\r\n</R>", DictionaryHelp.AddCommentsToXml("<R>\r\n\t  <BlockData>AB</BlockData>\r\n</R>"));
            // A message holding only an empty root element comes back as "".
            Assert.Equal("", DictionaryHelp.AddCommentsToXml("<A>\r\n  </A>"));
        }
    }
}
