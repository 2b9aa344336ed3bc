/*
 * Builds a lookup table of readable notes for the codes and settings in pinpad payment XML output,
 * and uses it to write those notes into the XML as comments. SetDictionaryHelp fills one shared
 * dictionary whose keys are an element name joined directly to the element's text. GetHelp fills
 * that table on its first call, builds a key from a name and value, and returns the matching note
 * or an empty string. AddCommentsToXml breaks a serialized output document into one line per
 * element and asks GetHelp about each simple name/value line. It then places any note it gets back
 * as an XML comment right after that element. Documents containing Record or BlockData elements
 * are returned with only their tabs removed.
 */
using System;
using System.Collections.Generic;

namespace Logger
{
    /// <summary>
    /// Every member is static, so the class is used without creating instances. It holds one shared
    /// table and two public entry points. GetHelp answers a single name/value question, and
    /// AddCommentsToXml applies GetHelp line by line to a whole XML string. Nothing in the shown
    /// code removes entries once they are added, so after the first fill the table's contents stay
    /// the same for the rest of the process.
    /// </summary>
    class DictionaryHelp
    {
        #region  dictionaryHelps			        

        /// <summary>
        /// Fills DictionaryHelps in one pass. Each key is plain text made of a tag name followed by
        /// a code or setting value exactly as it appears in the XML. A key therefore only matches
        /// when GetHelp builds the very same characters, including leading zeros, minus signs and
        /// letter case. Dictionary.Add throws ArgumentException when the key is already present. So
        /// every new entry needs a key that no other line here adds, and running this method again
        /// on a filled table would throw on its first Add.
        /// </summary>
        private static void SetDictionaryHelp()
        {

            // Prefix locals like this one only save typing; the stored key is the joined text. For
            // example tagResCode + "10001" is stored as "ResultCode10001", which GetHelp reaches
            // from an element named ResultCode whose text is 10001.
            string tagResCode = "ResultCode";
            // Code 0 is stored as "ResultCode0". GetHelp trims the value first, so text written as
            // " 0 " still reaches this entry. Text written as "00" does not, because
            // "ResultCode00" is a different key.
            DictionaryHelps.Add(tagResCode + "0", "SUCCESS");
            // Notes are stored and returned exactly as written, including any trailing space.
            // AddCommentsToXml puts them between "<!-- " and " -->" without changing them, so a
            // note must not contain two hyphens in a row, which XML does not allow inside a
            // comment.
            DictionaryHelps.Add(tagResCode + "10000", "(Timeout) טיימאאוט ");
            DictionaryHelps.Add(tagResCode + "10001", "Amount too big.");
            DictionaryHelps.Add(tagResCode + "10002", "Amount too small.");
            DictionaryHelps.Add(tagResCode + "10003", "Incorrect/Different Terminal ID.");
            DictionaryHelps.Add(tagResCode + "10004", "Error Getting token.");
            DictionaryHelps.Add(tagResCode + "10005", "No last TRAN file.");
            DictionaryHelps.Add(tagResCode + "10006", "Can't find requested TRAN file.");
            DictionaryHelps.Add(tagResCode + "10015", "Switch batch is too old.");
            DictionaryHelps.Add(tagResCode + "10016", "Invalid Currency Code.");
            DictionaryHelps.Add(tagResCode + "10017", "User pressed on Red key.");
            DictionaryHelps.Add(tagResCode + "10018", "Invalid authorization code manpik.");
            DictionaryHelps.Add(tagResCode + "10019", "No records to send from Switch TRAN file.");
            DictionaryHelps.Add(tagResCode + "10020", "No paper in printer");
            DictionaryHelps.Add(tagResCode + "10021", "Switch TRAN file is empty");
            DictionaryHelps.Add(tagResCode + "10022", "Incorrect ECR number");
            DictionaryHelps.Add(tagResCode + "10023", "No STATIS file on Pinpad");
            DictionaryHelps.Add(tagResCode + "10024", "There are unsent transactions in the Switch TRAN");
            DictionaryHelps.Add(tagResCode + "10025", "Failure in sending Switch transactions");
            DictionaryHelps.Add(tagResCode + "10026", "Transaction-steps-listener is not working");
            DictionaryHelps.Add(tagResCode + "10027", "Invalid message code");
            DictionaryHelps.Add(tagResCode + "10028", "Can't continue a J2 transaction");
            DictionaryHelps.Add(tagResCode + "10029", "Invalid request Id");
            DictionaryHelps.Add(tagResCode + "10030", "Failure when trying to delete Shva parameters");
            DictionaryHelps.Add(tagResCode + "10031", "Failure when trying to delete Shva blacklist");
            DictionaryHelps.Add(tagResCode + "10032", "Timeout event from Evtetec DLL");
            DictionaryHelps.Add(tagResCode + "10033", "Shva communication failed");
            DictionaryHelps.Add(tagResCode + "10034", "Failure to call reports server");
            DictionaryHelps.Add(tagResCode + "10035", "Invalid method in XML");
            DictionaryHelps.Add(tagResCode + "10036", "Missing terminal Id tag in XML");
            DictionaryHelps.Add(tagResCode + "10037", "Failure calling certificates server");
            DictionaryHelps.Add(tagResCode + "10038", "Failure calling the Switch");
            DictionaryHelps.Add(tagResCode + "10039", "Invalid TRAN record number");
            DictionaryHelps.Add(tagResCode + "10040", "File cannot be retrieved");
            DictionaryHelps.Add(tagResCode + "10041", "Error connecting to Pinpad");
            DictionaryHelps.Add(tagResCode + "10042", "Missing request Id tag in XML");
            DictionaryHelps.Add(tagResCode + "10043", "The Evtetec DLL cannot connect to the Windows EvtetecPaymentService");
            DictionaryHelps.Add(tagResCode + "10044", "Transaction aborted by user/timeout.");
            DictionaryHelps.Add(tagResCode + "10045", "Timeout. You should check the status of the last transaction");
            DictionaryHelps.Add(tagResCode + "10046", "Missing timeout tag in XML");
            DictionaryHelps.Add(tagResCode + "10047", "Missing INT_IN tag in XML");
            DictionaryHelps.Add(tagResCode + "10048", "Unknown error. You should check other statuses.");
            DictionaryHelps.Add(tagResCode + "10049", "Transaciton not found");
            DictionaryHelps.Add(tagResCode + "10050", "Double transaction");
            DictionaryHelps.Add(tagResCode + "10051", "Batch number doesn't exist");
            DictionaryHelps.Add(tagResCode + "10052", "Invalid block number to resume");
            DictionaryHelps.Add(tagResCode + "10053", "תגובה ריקה. מסוף תשלום לא עונה - נא לבדוק חיבורים");
            DictionaryHelps.Add(tagResCode + "10054", "Invalid setup in Ashrait");
            DictionaryHelps.Add(tagResCode + "10055", "No Ping");
            DictionaryHelps.Add(tagResCode + "10056", "Unsupported generic command code");
            DictionaryHelps.Add(tagResCode + "10057", "Failure transmitting logs");
            DictionaryHelps.Add(tagResCode + "10058", "No connection to Shva");
            DictionaryHelps.Add(tagResCode + "10059", "Failure deleting logs");
            DictionaryHelps.Add(tagResCode + "10060", "Failure calling technician center");
            DictionaryHelps.Add(tagResCode + "10061", "Terminal reboot failed");
            DictionaryHelps.Add(tagResCode + "10062", "Starting TMS call failed");
            DictionaryHelps.Add(tagResCode + "10063", "Failure cleaning communication engine");
            DictionaryHelps.Add(tagResCode + "10064", "Failure setting date and time");
            DictionaryHelps.Add(tagResCode + "10065", "Transaction center call failed");
            DictionaryHelps.Add(tagResCode + "10066", "Transaction center toggle failed");
            // The 10099 entry sits between the 10066 run and the 10501 run. A dictionary has no
            // numeric order, so the order of Add calls only matters for readability and for which
            // line throws if a duplicate key is added.
            DictionaryHelps.Add(tagResCode + "10099", "Unknown error");
            DictionaryHelps.Add(tagResCode + "10501", "Timeout while waiting for card");
            DictionaryHelps.Add(tagResCode + "10502", "Timeout while waiting for card after a filed attempt");
            DictionaryHelps.Add(tagResCode + "10503", "User cancel the transaction before presenting card");
            DictionaryHelps.Add(tagResCode + "10504", "User cancel the transaction after failed attempt of presenting card");
            // The 11000 series comes before entries 10100 to 10106. Lookup is by exact string, so
            // the order of insertion never changes which note a key returns.
            DictionaryHelps.Add(tagResCode + "11000", "Pinpad cannot send out credit card details");
            DictionaryHelps.Add(tagResCode + "11001", "Invalid Card Swipe");
            DictionaryHelps.Add(tagResCode + "11002", "Commit asked before transaction");
            DictionaryHelps.Add(tagResCode + "10100", "Invalid PanEntryMode");
            DictionaryHelps.Add(tagResCode + "10101", "Invalid MTI");
            DictionaryHelps.Add(tagResCode + "10102", "Invalid Xfield");
            DictionaryHelps.Add(tagResCode + "10103", "Can't find deposit report");
            DictionaryHelps.Add(tagResCode + "10104", "Invalid session number");
            DictionaryHelps.Add(tagResCode + "10105", "Invalid date XML tag");
            DictionaryHelps.Add(tagResCode + "10106", "No TOTAL file");
            // This is a three-digit result code. "ResultCode702" is a separate key from
            // "AshStatus702" added further down, so the same number can carry a different note
            // under a different element name.
            DictionaryHelps.Add(tagResCode + "702", "Invalid Port");
            DictionaryHelps.Add(tagResCode + "11003", "Reversal Failed");
            DictionaryHelps.Add(tagResCode + "11004", "Not Implemented");
            DictionaryHelps.Add(tagResCode + "11005", "More Than 10 Minutes");
            DictionaryHelps.Add(tagResCode + "11006", "Amount Not Same As Request");
            DictionaryHelps.Add(tagResCode + "11007", "Surcharge Not Same As Request");
            DictionaryHelps.Add(tagResCode + "11008", "Transaction Amount Too High");
            DictionaryHelps.Add(tagResCode + "11009", "Transaction Amount Too Low");
            DictionaryHelps.Add(tagResCode + "11010", "Transaction Amount Not Zero");
            DictionaryHelps.Add(tagResCode + "11011", "Transaction Not Correct Increments");
            // Four-digit result codes such as 1001 are separate keys from five-digit ones such as
            // 10001. Entries 1002 and 1005 share the same text but still need their own keys,
            // because each value is looked up on its own.
            DictionaryHelps.Add(tagResCode + "1001", "Timeout or signature aborted by the user (user pressed on the Cancel button).");
            DictionaryHelps.Add(tagResCode + "1002", "No signature file in the Pinpad");
            DictionaryHelps.Add(tagResCode + "1005", "No signature file in the Pinpad");
            DictionaryHelps.Add(tagResCode + "1006", "RequestId doesn't match the signature file RequestId");
            DictionaryHelps.Add(tagResCode + "1007", "Delete failed");
            DictionaryHelps.Add(tagResCode + "21001", "No Signature Block in the Pinpad");
            DictionaryHelps.Add(tagResCode + "21002", "Signature Block Empty");
            DictionaryHelps.Add(tagResCode + "21003", "No Vector Points in Vector Data");
            DictionaryHelps.Add(tagResCode + "21004", "Invalid Header of Vector Data");
            DictionaryHelps.Add(tagResCode + "21005", "Invalid Maximum X Resolution of Signature");
            DictionaryHelps.Add(tagResCode + "21006", "Invalid Maximum Y Resolution of Signature");
            DictionaryHelps.Add(tagResCode + "21007", "Invalid Number of Points in VectorData Header");
            DictionaryHelps.Add(tagResCode + "21008", "Invalid Point in VectorData");
            DictionaryHelps.Add(tagResCode + "21009", "Error Exception While Saving Jpeg File");
            DictionaryHelps.Add(tagResCode + "21010", "Error Exception While Saving Vector Sig File");

            // Flag settings are keyed by element name plus 0 or 1, so "ClearButton1" matches an
            // element ClearButton whose text is 1. Any other value, such as 2, builds a key that
            // is not present, so no note is added.
            DictionaryHelps.Add("ClearButton0", "Don't display the clear button on the screen");
            DictionaryHelps.Add("ClearButton1", "Display the clear button on the screen");

            DictionaryHelps.Add("CancelButton0", "Don't display the Cancel button on the screen");
            DictionaryHelps.Add("CancelButton1", "Display the Cancel button on the screen");

            // Here the value part is a word, not a number. An element FullJpegFileName holding
            // none builds "FullJpegFileNamenone". A file path of 9 or more characters makes
            // GetHelp look up the bare name FullJpegFileName instead, and that key is not added
            // here, so such a path gets no note.
            DictionaryHelps.Add("FullJpegFileNamenone", "Not save SignatureImage Jpeg File");
            DictionaryHelps.Add("FullSigFileNamenone", "Not save SignatureBlockData vector ascii File");
            // The value default is 7 characters long, so GetHelp appends it to the name. The
            // stored path text is then returned as the note, unchanged.
            DictionaryHelps.Add("FullJpegFileNamedefault", @"C:\Users\USER_NAME\AppData\Roaming\EVTETEC\CPS\Signature.jpg");
            DictionaryHelps.Add("FullSigFileNamedefault", @"C:\Users\USER_NAME\AppData\Roaming\EVTETEC\CPS\Signature.sig");
            // The Command prefix is used twice. Here it covers the 2xx signature commands. Near
            // the end it is used again for the transaction commands, in both padded and unpadded
            // forms.
            string tagCommand = "Command";
            DictionaryHelps.Add(tagCommand + "201", "Performing Signature");
            DictionaryHelps.Add(tagCommand + "202", "Convert vector signature and show Image block by block after Performing Signature.");
            DictionaryHelps.Add(tagCommand + "203", "Delete Signature Block(s)");
            DictionaryHelps.Add(tagCommand + "204", "Convert vector signature in to one response BlockData without size limit after Performing Signature.");
            DictionaryHelps.Add(tagCommand + "205", "Performing Signature and Convert vector signature in to one response BlockData without size limit.");

            // Only the values 2, 4 and 5 have notes. Any other value builds a key such as
            // "ParameterJ3" that is not present, so GetHelp returns an empty string and no comment
            // is written.
            string tagParameterJ = "ParameterJ";
            DictionaryHelps.Add(tagParameterJ + "2", "Get Card Details (פרטי כרטיס)");
            DictionaryHelps.Add(tagParameterJ + "4", "Regular transaction");
            DictionaryHelps.Add(tagParameterJ + "5", "Pre authorization (בקשה לאישור ללא עסקה)");


            // Each of these check elements has a note only for the value 1. A value of 0 builds a
            // key that is not present and gets no comment.
            DictionaryHelps.Add("CheckShva1", "Perform a communication test all the way to Shva");
            DictionaryHelps.Add("CheckSwitch1", "Perform a communication test all the way to the Switch");
            DictionaryHelps.Add("CheckEvtetecHost1", "Perform a communication test all the way to Technicians' Center");
            DictionaryHelps.Add("CheckTMS1", "Perform a communication test all the way to the TMS");
            DictionaryHelps.Add("CheckCertServer1", "Perform a communication test all the way to the Cert. Server");
            DictionaryHelps.Add("CheckReportServer1", "Check the Reports Server");
            // MoreBlocks, BlockNumber and BlockSize are keyed with specific values. So only
            // BlockNumber 1 and BlockSize 1024 are explained, while BlockNumber 2 or BlockSize 512
            // build keys that are missing and get no note.
            DictionaryHelps.Add("MoreBlocks0", "There are no more blocks. This is the last block.");
            DictionaryHelps.Add("MoreBlocks1", "There are more blocks waiting in the Pinpad");
            DictionaryHelps.Add("BlockNumber1", "Should be the same 1 as in the request");
            DictionaryHelps.Add("BlockSize1024", "1024 is a number of characters in the BlockData");
            // tagStatus is declared here but first used after the PinpadStep entries. A local only
            // has to be declared before its first use in the method.
            string tagStatus = "Status";

            // PinpadStep keys use the step number without leading zeros, as in "PinpadStep70". The
            // StepCode entries further down use four-digit padded values, as in "StepCode0070". So
            // a PinpadStep element holding 0070 finds nothing, and a StepCode element holding 70
            // finds nothing either.
            string tagPinpadStep = "PinpadStep";
            DictionaryHelps.Add(tagPinpadStep + "10", "Transaction request has arrived to Ashrait EMV application");
            DictionaryHelps.Add(tagPinpadStep + "20", "Cardholder is required to present his card");
            DictionaryHelps.Add(tagPinpadStep + "30", "The cardholder swiped the card in the magnetic card reader.");
            DictionaryHelps.Add(tagPinpadStep + "31", "The cardholder swiped a magnetic card but he must use the chip");
            DictionaryHelps.Add(tagPinpadStep + "40", "The cardholder inserted the card into the smart card reader.");
            DictionaryHelps.Add(tagPinpadStep + "50", "The cardholder tapped the card on the contactless reader");
            DictionaryHelps.Add(tagPinpadStep + "60", "The cardholder tapped his mobile phone on the contactless reader");
            // Steps 70 to 73 all share the same note here, while the StepCode entries further down
            // give each of these steps its own wording.
            DictionaryHelps.Add(tagPinpadStep + "70", "The cardholder is required to enter the PIN (secret code)");
            DictionaryHelps.Add(tagPinpadStep + "71", "The cardholder is required to enter the PIN (secret code)");
            DictionaryHelps.Add(tagPinpadStep + "72", "The cardholder is required to enter the PIN (secret code)");
            DictionaryHelps.Add(tagPinpadStep + "73", "The cardholder is required to enter the PIN (secret code)");

            DictionaryHelps.Add(tagPinpadStep + "74", "The cardholder entered a PIN digit");
            DictionaryHelps.Add(tagPinpadStep + "75", "The cardholder used the backspace to erase one digit of the PIN");
            DictionaryHelps.Add(tagPinpadStep + "76", "The cardholder pressed on the green button to confirm the PIN");
            DictionaryHelps.Add(tagPinpadStep + "77", "The cardholder pressed on the red button to abort the PIN entry");
            DictionaryHelps.Add(tagPinpadStep + "78", "The PIN the cardholder entered was found to be correct.");
            DictionaryHelps.Add(tagPinpadStep + "79", "The PIN the cardholder entered was found to be incorrect");
            DictionaryHelps.Add(tagPinpadStep + "85", "The cardholder removed his card in the middle of PIN entry.");
            DictionaryHelps.Add(tagPinpadStep + "86", "The Pinpad is waiting for card removal.");
            DictionaryHelps.Add(tagPinpadStep + "87", "The cardholder needs to input something using the Pinpad keys");
            DictionaryHelps.Add(tagPinpadStep + "100", "The cardholder is required to enter his ID number");
            DictionaryHelps.Add(tagPinpadStep + "110", "The cardholder is required to enter the card CVV");
            DictionaryHelps.Add(tagPinpadStep + "120", "The cardholder is required to enter the card number");
            DictionaryHelps.Add(tagPinpadStep + "130", "The cardholder is required to enter the expiration date");
            DictionaryHelps.Add(tagPinpadStep + "200", "The Pinpad is going to write the transaction");
            DictionaryHelps.Add(tagPinpadStep + "210", "The Pinpad has finished writing the transaction");
            DictionaryHelps.Add(tagPinpadStep + "220", "Ashrait EMV is checking the permissions of the card.");
            DictionaryHelps.Add(tagPinpadStep + "250", "The Pinpad is calling Shva to get authorization for the transaction.");
            DictionaryHelps.Add(tagPinpadStep + "260", "Shva communication has ended.");
            DictionaryHelps.Add(tagPinpadStep + "300", "Ashrait EMV is starting the full communication to Shva");
            DictionaryHelps.Add(tagPinpadStep + "310", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagPinpadStep + "320", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagPinpadStep + "330", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagPinpadStep + "340", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagPinpadStep + "350", "End of full communication to Shva.");
            DictionaryHelps.Add(tagPinpadStep + "400", "The cardholder must swipe his card");
            DictionaryHelps.Add(tagPinpadStep + "500", "The contact transaction has been approved");
            DictionaryHelps.Add(tagPinpadStep + "505", "The contact transaction has been declined");
            DictionaryHelps.Add(tagPinpadStep + "510", "There is a processing error in the contact transaction");
            DictionaryHelps.Add(tagPinpadStep + "515", "The contact transaction was aborted");
            DictionaryHelps.Add(tagPinpadStep + "520", "The contact transaction failed because of invalid card");
            DictionaryHelps.Add(tagPinpadStep + "525", "The cardholder removed his card.");
            DictionaryHelps.Add(tagPinpadStep + "530", "The contact transaction failed because the card AID");
            DictionaryHelps.Add(tagPinpadStep + "535", "The contact transaction failed because the cardholder");
            DictionaryHelps.Add(tagPinpadStep + "540", "The contact transaction failed because the card is blocked");
            DictionaryHelps.Add(tagPinpadStep + "545", "The contact transaction failed because there is no matching AID");
            DictionaryHelps.Add(tagPinpadStep + "600", "USER SHOULD TRY TAPPING AGAIN");
            DictionaryHelps.Add(tagPinpadStep + "605", "USER TAPPED TOO MANY CARDS TRY AGAIN");
            // Step 9000 has the note for the end of a transaction. The 0 entry on the next line is
            // added last, but where an Add call sits has no effect on lookup.
            DictionaryHelps.Add(tagPinpadStep + "9000", "END OF TRANSACTION");
            DictionaryHelps.Add(tagPinpadStep + "0", "Abort Current Transaction");
            // Status keys are "Status" followed by the code. Status0 is the approved case, the
            // 1001 to 1063 entries cover card prompts and declines, and 2000 is the applicative
            // error.
            DictionaryHelps.Add(tagStatus + "0", "Successful/approved transaction");
            DictionaryHelps.Add(tagStatus + "1001", "Swipe/Insert/Present card");
            DictionaryHelps.Add(tagStatus + "1002", "Swipe/Present card");
            DictionaryHelps.Add(tagStatus + "1003", "Swipe/Insert card");
            DictionaryHelps.Add(tagStatus + "1004", "Insert card into card reader");
            DictionaryHelps.Add(tagStatus + "1005", "Insert/Present card");
            DictionaryHelps.Add(tagStatus + "1006", "Present card");
            DictionaryHelps.Add(tagStatus + "1007", "Please remove card");
            DictionaryHelps.Add(tagStatus + "1008", "Swipe again");
            DictionaryHelps.Add(tagStatus + "1009", "Use magnetic reader");
            DictionaryHelps.Add(tagStatus + "1010", "The terminal is not allowed to perform transactions in this card");
            DictionaryHelps.Add(tagStatus + "1011", "Please wait. Leave card.");
            DictionaryHelps.Add(tagStatus + "1012", "Card invalid");
            DictionaryHelps.Add(tagStatus + "1013", "Card not supported");
            DictionaryHelps.Add(tagStatus + "1014", "Old transactions. Call Shva");
            DictionaryHelps.Add(tagStatus + "1015", "Old black list. Call Shva. The TRAN file is older than X days (X can be defined by Shva).");
            DictionaryHelps.Add(tagStatus + "1016", "Card not allowed for this credit term");
            DictionaryHelps.Add(tagStatus + "1017", "No permission for this currency");
            DictionaryHelps.Add(tagStatus + "1018", "Invalid card number");
            DictionaryHelps.Add(tagStatus + "1019", "Card is not allowed in this terminal");
            DictionaryHelps.Add(tagStatus + "1020", "Card is not allowed for this transaction type");
            DictionaryHelps.Add(tagStatus + "1021", "Card out of limit");
            DictionaryHelps.Add(tagStatus + "1022", "Club code out of limit");
            DictionaryHelps.Add(tagStatus + "1023", "Issuer doesn't exist");
            DictionaryHelps.Add(tagStatus + "1024", "Brand doesn't exist");
            DictionaryHelps.Add(tagStatus + "1025", "Invalid card license plate");
            DictionaryHelps.Add(tagStatus + "1026", "Card expired");
            DictionaryHelps.Add(tagStatus + "1027", "Please enter additional data");
            DictionaryHelps.Add(tagStatus + "1028", "Enter 3 digits from back of the card");
            DictionaryHelps.Add(tagStatus + "1029", "Enter 4 digits from back of the card");
            DictionaryHelps.Add(tagStatus + "1030", "Enter ID");
            DictionaryHelps.Add(tagStatus + "1031", "Invalid ID");
            DictionaryHelps.Add(tagStatus + "1032", "Invalid ID. Try again.");
            DictionaryHelps.Add(tagStatus + "1033", "Enter customer address");
            DictionaryHelps.Add(tagStatus + "1034", "Force or call");
            DictionaryHelps.Add(tagStatus + "1035", "Press F1 to authorize");
            DictionaryHelps.Add(tagStatus + "1036", "Call the credit company");
            DictionaryHelps.Add(tagStatus + "1037", "Approved. Remove card.");
            DictionaryHelps.Add(tagStatus + "1038", "Declined.");
            DictionaryHelps.Add(tagStatus + "1039", "Declined. Communication problem.");
            DictionaryHelps.Add(tagStatus + "1040", "Declined. Wrong CVV2 or ID");
            DictionaryHelps.Add(tagStatus + "1041", "Declined. Card doesn't belong to network");
            DictionaryHelps.Add(tagStatus + "1042", "Declined. Invalid cavv/ucaf");
            DictionaryHelps.Add(tagStatus + "1043", "Declined. Invalid address");
            DictionaryHelps.Add(tagStatus + "1044", "Stolen card");
            DictionaryHelps.Add(tagStatus + "1045", "Blocked card");
            DictionaryHelps.Add(tagStatus + "1046", "Forged card");
            DictionaryHelps.Add(tagStatus + "1047", "Declined. Invalid balance code");
            DictionaryHelps.Add(tagStatus + "1048", "Declined. Missing benefit");
            DictionaryHelps.Add(tagStatus + "1049", "Please wait. Leave card");
            DictionaryHelps.Add(tagStatus + "1050", "Approved. Remove card");
            DictionaryHelps.Add(tagStatus + "1051", "Please enter authorization number");
            DictionaryHelps.Add(tagStatus + "1052", "Invalid software version");
            DictionaryHelps.Add(tagStatus + "1053", "Invalid transaction details");
            DictionaryHelps.Add(tagStatus + "1054", "Terminal was not setup");
            DictionaryHelps.Add(tagStatus + "1055", "Card not supported because of service code");
            DictionaryHelps.Add(tagStatus + "1056", "Acquirer doesn't exist");
            DictionaryHelps.Add(tagStatus + "1057", "Invalid parameters set");
            DictionaryHelps.Add(tagStatus + "1059", "Declined, gift card");
            DictionaryHelps.Add(tagStatus + "1060", "Invalid benefit details");
            DictionaryHelps.Add(tagStatus + "1061", "No permission for transaction");
            DictionaryHelps.Add(tagStatus + "1062", "Please enter zip code");
            DictionaryHelps.Add(tagStatus + "1063", "Invalid identification");
            DictionaryHelps.Add(tagStatus + "2000", "Applicative error");
            // Two key shapes share this prefix: "AshStatusStatusN" for the approval and decline
            // codes, and "AshStatusN" for the numeric error codes. GetHelp only joins the two
            // strings, so "AshStatusStatus4" is reached the same way by name AshStatus with value
            // Status4 as by name AshStatusStatus with value 4.
            string tagAshStatus = "AshStatus";
            DictionaryHelps.Add(tagAshStatus + "Status0", "Approved");
            DictionaryHelps.Add(tagAshStatus + "Status1", "Blocked card");
            DictionaryHelps.Add(tagAshStatus + "Status2", "Stolen card");
            DictionaryHelps.Add(tagAshStatus + "Status3", "Call credit company");
            DictionaryHelps.Add(tagAshStatus + "Status4", "Declined");
            DictionaryHelps.Add(tagAshStatus + "Status5", "Forged card");
            DictionaryHelps.Add(tagAshStatus + "Status6", "Declined. Invalid cvv2/id");
            DictionaryHelps.Add(tagAshStatus + "Status7", "Declined. Invalid cavv/ucaf");
            DictionaryHelps.Add(tagAshStatus + "Status8", "Declined. Invalid AVS");
            DictionaryHelps.Add(tagAshStatus + "Status9", "Declined. Communication problem.");
            DictionaryHelps.Add(tagAshStatus + "Status10", "Partial approval");
            DictionaryHelps.Add(tagAshStatus + "Status11", "Declined. Missing benefit.");
            DictionaryHelps.Add(tagAshStatus + "Status12", "Card not allowed");
            DictionaryHelps.Add(tagAshStatus + "Status13", "Declined. Invalid balance code");
            DictionaryHelps.Add(tagAshStatus + "Status14", "Declined.");
            DictionaryHelps.Add(tagAshStatus + "Status15", "Declined. Card expired");
            DictionaryHelps.Add(tagAshStatus + "Status16", "Declined. Currency not permitted");
            DictionaryHelps.Add(tagAshStatus + "Status17", "Declined. Credit term not permitted");
            DictionaryHelps.Add(tagAshStatus + "Status26", "Declined. Invalid Id");
            DictionaryHelps.Add(tagAshStatus + "Status41", "It is mandatory to go online because of ceiling-only for J2");
            DictionaryHelps.Add(tagAshStatus + "Status42", "It is mandatory to go online not only because of ceiling");
            // isMissing and the helper strings after it build note text, not keys. For example
            // "AshStatus51" stores "File vector 1 is missing".
            string isMissing = " is missing";
            DictionaryHelps.Add(tagAshStatus + "51", "File vector 1" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "52", "File vector 4" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "53", "File vector 6" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "55", "File vector 11" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "56", "File vector 12" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "57", "File vector 15" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "58", "File vector 18" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "59", "File vector 31" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "60", "File vector 34" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "61", "File vector 41" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "62", "File vector 44" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "63", "File vector 64" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "64", "File vector 80" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "65", "File vector 81" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "66", "File vector 82" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "67", "File vector 83" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "68", "File vector 90" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "69", "File vector 91" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "70", "File vector 92" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "71", "File vector 93" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "73", "File PARAM_3_1" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "74", "File PARAM_3_2" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "75", "File PARAM_3_3" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "76", "File PARAM _3_4" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "77", "File PARAM_361" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "78", "File PARAM_363" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "79", "File PARAM_364" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "80", "File PARAM_61" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "81", "File PARAM_62" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "82", "File PARAM_63" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "83", "File CEIL_41" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "84", "File CEIL_42" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "85", "File CEIL_43" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "86", "File CEIL_44" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "87", "File DATA" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "88", "File JENR" + isMissing);
            DictionaryHelps.Add(tagAshStatus + "89", "File Start" + isMissing);
            // For example "AshStatus101" stores "Entry is missing in vector 1". Codes in this run
            // skip some numbers, and a skipped code such as 102 has no key, so it gets no note.
            string isMissingInVector = "Entry is missing in vector ";
            DictionaryHelps.Add(tagAshStatus + "101", isMissingInVector + "1");
            DictionaryHelps.Add(tagAshStatus + "103", isMissingInVector + "4");
            DictionaryHelps.Add(tagAshStatus + "104", isMissingInVector + "6");
            DictionaryHelps.Add(tagAshStatus + "106", isMissingInVector + "11");
            DictionaryHelps.Add(tagAshStatus + "107", isMissingInVector + "12");
            DictionaryHelps.Add(tagAshStatus + "108", isMissingInVector + "15");
            DictionaryHelps.Add(tagAshStatus + "110", isMissingInVector + "18");
            DictionaryHelps.Add(tagAshStatus + "111", isMissingInVector + "31");
            DictionaryHelps.Add(tagAshStatus + "112", isMissingInVector + "34");
            DictionaryHelps.Add(tagAshStatus + "113", isMissingInVector + "41");
            DictionaryHelps.Add(tagAshStatus + "114", isMissingInVector + "44");
            DictionaryHelps.Add(tagAshStatus + "116", isMissingInVector + "64");
            DictionaryHelps.Add(tagAshStatus + "117", isMissingInVector + "81");
            DictionaryHelps.Add(tagAshStatus + "118", isMissingInVector + "82");
            DictionaryHelps.Add(tagAshStatus + "119", isMissingInVector + "83");
            DictionaryHelps.Add(tagAshStatus + "120", isMissingInVector + "90");
            DictionaryHelps.Add(tagAshStatus + "121", isMissingInVector + "91");
            DictionaryHelps.Add(tagAshStatus + "122", isMissingInVector + "92");
            DictionaryHelps.Add(tagAshStatus + "123", isMissingInVector + "93");
            // Only codes 141 and 142 use this text. The number added at the end of the text is
            // part of the note, not of the key.
            string isMissingInParameterFile = "Entry is missing in parameter file ";
            DictionaryHelps.Add(tagAshStatus + "141", isMissingInParameterFile + "3.2");
            DictionaryHelps.Add(tagAshStatus + "142", isMissingInParameterFile + "3.3");
            string isMissingInClubRangeFile = "Entry is missing in club range file ";
            DictionaryHelps.Add(tagAshStatus + "143", isMissingInClubRangeFile + "3.6.1");
            DictionaryHelps.Add(tagAshStatus + "144", isMissingInClubRangeFile + "3.6.3");
            DictionaryHelps.Add(tagAshStatus + "145", isMissingInClubRangeFile + "3.6.4");
            // "AshStatus146" stores the ceiling-file text followed by "IPL cards 4.1". The text
            // keeps the capital "Missing" exactly as written, because notes are returned
            // unchanged.
            string isMissingInCeilingFile = "Entry is Missing in ceiling file for ";
            DictionaryHelps.Add(tagAshStatus + "146", isMissingInCeilingFile + "IPL cards 4.1");
            DictionaryHelps.Add(tagAshStatus + "147", isMissingInCeilingFile + "Israeli cards which are not PL. Method 0 4.2");
            DictionaryHelps.Add(tagAshStatus + "148", isMissingInCeilingFile + "Israeli cards which are not PL. Method 1 4.3");
            DictionaryHelps.Add(tagAshStatus + "149", isMissingInCeilingFile + "Tourist cards 4.4");
            string isMissingInValidCardsFile = "Entry is Missing in valid cards file ";
            DictionaryHelps.Add(tagAshStatus + "150", isMissingInValidCardsFile + "Isracard");
            DictionaryHelps.Add(tagAshStatus + "151", isMissingInValidCardsFile + "Cal");
            DictionaryHelps.Add(tagAshStatus + "152", isMissingInValidCardsFile + "Future issuer");
            // "AshStatus183" stores "Error in vector 6/12". The slash is part of the note text
            // only; the key is still the plain code.
            string errorInVector = "Error in vector ";
            DictionaryHelps.Add(tagAshStatus + "182", errorInVector + "4");
            DictionaryHelps.Add(tagAshStatus + "183", errorInVector + "6/12");
            DictionaryHelps.Add(tagAshStatus + "186", errorInVector + "18");
            DictionaryHelps.Add(tagAshStatus + "187", errorInVector + "34");
            DictionaryHelps.Add(tagAshStatus + "188", errorInVector + "64");
            DictionaryHelps.Add(tagAshStatus + "190", errorInVector + "90");
            string invalidDataIn = "Invalid data in ";
            DictionaryHelps.Add(tagAshStatus + "191", invalidDataIn + "issuer permissions vector");
            DictionaryHelps.Add(tagAshStatus + "192", invalidDataIn + "parameters set");
            DictionaryHelps.Add(tagAshStatus + "193", invalidDataIn + "terminal parameters file");
            // Codes 300 to 319 and 341 to 354 reuse the same leading text. Several full notes
            // repeat, such as benefits at 313 and 350, but their keys differ, so Add does not
            // throw.
            string noPermissionFor = "No permission for ";
            DictionaryHelps.Add(tagAshStatus + "300", noPermissionFor + "Transaction type");
            DictionaryHelps.Add(tagAshStatus + "301", noPermissionFor + "Currency");
            DictionaryHelps.Add(tagAshStatus + "303", noPermissionFor + "Card not present transaction");
            DictionaryHelps.Add(tagAshStatus + "304", noPermissionFor + "Credit");
            DictionaryHelps.Add(tagAshStatus + "308", noPermissionFor + "Index");
            DictionaryHelps.Add(tagAshStatus + "309", noPermissionFor + "recurring payment");
            DictionaryHelps.Add(tagAshStatus + "310", noPermissionFor + "authorized transaction");
            DictionaryHelps.Add(tagAshStatus + "311", noPermissionFor + "service code 587");
            DictionaryHelps.Add(tagAshStatus + "312", noPermissionFor + "delayed credit");
            DictionaryHelps.Add(tagAshStatus + "313", noPermissionFor + "benefits");
            DictionaryHelps.Add(tagAshStatus + "314", noPermissionFor + "sales");
            DictionaryHelps.Add(tagAshStatus + "315", noPermissionFor + "specific sale code");
            DictionaryHelps.Add(tagAshStatus + "316", noPermissionFor + "charge transaction");
            DictionaryHelps.Add(tagAshStatus + "317", noPermissionFor + "to charge/discharge with that currency");
            DictionaryHelps.Add(tagAshStatus + "318", noPermissionFor + "that currency with that credit term");
            DictionaryHelps.Add(tagAshStatus + "319", noPermissionFor + "tip");
            DictionaryHelps.Add(tagAshStatus + "341", noPermissionFor + "transaction");
            DictionaryHelps.Add(tagAshStatus + "342", noPermissionFor + "currency");
            DictionaryHelps.Add(tagAshStatus + "343", noPermissionFor + "card not present transaction");
            DictionaryHelps.Add(tagAshStatus + "344", noPermissionFor + "credit");
            DictionaryHelps.Add(tagAshStatus + "348", noPermissionFor + "must authorized transaction");
            DictionaryHelps.Add(tagAshStatus + "349", noPermissionFor + "pre authorization");
            DictionaryHelps.Add(tagAshStatus + "350", noPermissionFor + "benefits");
            DictionaryHelps.Add(tagAshStatus + "351", noPermissionFor + "delayed credit");
            DictionaryHelps.Add(tagAshStatus + "352", noPermissionFor + "charge transaction");
            DictionaryHelps.Add(tagAshStatus + "353", noPermissionFor + "charge/discharge with that credit term");
            DictionaryHelps.Add(tagAshStatus + "354", noPermissionFor + "that currency with that credit term");
            DictionaryHelps.Add(tagAshStatus + "381", noPermissionFor + "contactless above this amount");
            // From here the notes are written out in full rather than built from a shared prefix.
            // Keys are still "AshStatus" followed by the code.
            DictionaryHelps.Add(tagAshStatus + "382", "Only self service transaction can be done in a self service terminal");
            DictionaryHelps.Add(tagAshStatus + "384", "Missing rav-sapak/mutav number");
            DictionaryHelps.Add(tagAshStatus + "385", "Missing ECI");
            DictionaryHelps.Add(tagAshStatus + "401", "Number of installments is above the maximum");
            DictionaryHelps.Add(tagAshStatus + "402", "Number of installments is below the minimum");
            DictionaryHelps.Add(tagAshStatus + "403", "The amount is below the minimum amount");
            DictionaryHelps.Add(tagAshStatus + "404", "Missing number of installments");
            DictionaryHelps.Add(tagAshStatus + "405", "Missing first installment amount or other installments amount");
            DictionaryHelps.Add(tagAshStatus + "406", "The total number of transaction doesn't match the installments details");
            DictionaryHelps.Add(tagAshStatus + "408", "Track2 is shorter than 37 characters");
            DictionaryHelps.Add(tagAshStatus + "410", "Decline because of dcode");
            DictionaryHelps.Add(tagAshStatus + "414", "Invalid date in recurring transaction");
            DictionaryHelps.Add(tagAshStatus + "415", "Invalid data");
            DictionaryHelps.Add(tagAshStatus + "416", "Expiration date format is invalid");
            DictionaryHelps.Add(tagAshStatus + "417", "Invalid terminal id");
            DictionaryHelps.Add(tagAshStatus + "418", "Missing essential parameters");
            DictionaryHelps.Add(tagAshStatus + "419", "Invalid clientInputPan");
            DictionaryHelps.Add(tagAshStatus + "420", "Invalid card number");
            DictionaryHelps.Add(tagAshStatus + "421", "Invalid data");
            DictionaryHelps.Add(tagAshStatus + "422", "Error building ISO message");
            DictionaryHelps.Add(tagAshStatus + "424", "Field is not numeric");
            DictionaryHelps.Add(tagAshStatus + "425", "Double record");
            DictionaryHelps.Add(tagAshStatus + "426", "Amount was incremented after performing payment application logic");
            DictionaryHelps.Add(tagAshStatus + "428", "Missing service code in card");
            DictionaryHelps.Add(tagAshStatus + "429", "Card expired according to valid cards file");
            DictionaryHelps.Add(tagAshStatus + "431", "General error");
            DictionaryHelps.Add(tagAshStatus + "432", "MSR is not allowed");
            DictionaryHelps.Add(tagAshStatus + "433", "Must use Pinpad");
            DictionaryHelps.Add(tagAshStatus + "434", "Pinpad is not allowed");
            DictionaryHelps.Add(tagAshStatus + "435", "The Device is not configured for Magnetic Contactless");
            DictionaryHelps.Add(tagAshStatus + "436", "The Device is not configured for EMV Contactless");
            DictionaryHelps.Add(tagAshStatus + "439", "Credit term is not allowed for that transaction type");
            DictionaryHelps.Add(tagAshStatus + "440", "Tourist card is not allowed for this credit term");
            DictionaryHelps.Add(tagAshStatus + "441", "No permission for transaction type – Card exists in vector 80");
            DictionaryHelps.Add(tagAshStatus + "442", "Can't perform Stand-in");
            DictionaryHelps.Add(tagAshStatus + "443", "Can't void transaction – Card doesn't exist in TRAN file");
            DictionaryHelps.Add(tagAshStatus + "445", "Immediate card can be used only with credit term immediate");
            DictionaryHelps.Add(tagAshStatus + "447", "Invalid card number");
            DictionaryHelps.Add(tagAshStatus + "448", "Must enter AVS");
            DictionaryHelps.Add(tagAshStatus + "449", "Must enter ZIP");
            DictionaryHelps.Add(tagAshStatus + "450", "Sale code out of range. Must be between 1 – 12");
            DictionaryHelps.Add(tagAshStatus + "451", "Error while building transaction record");
            DictionaryHelps.Add(tagAshStatus + "452", "Must enter payment method code");
            DictionaryHelps.Add(tagAshStatus + "453", "It is not possible to void a discharge transaction");
            DictionaryHelps.Add(tagAshStatus + "455", "Cannot force transaction when authorization is needed");
            DictionaryHelps.Add(tagAshStatus + "456", "Card is insideTRAN file with response code Confiscate card");
            DictionaryHelps.Add(tagAshStatus + "457", "Immediate card – Only debit/refund and void are possible");
            DictionaryHelps.Add(tagAshStatus + "458", "Club code out of range");
            DictionaryHelps.Add(tagAshStatus + "472", "Must enter cash amount in a cashback transaction");
            DictionaryHelps.Add(tagAshStatus + "473", "In a cashback transaction, the cash amount must be lower than transaction amount");
            DictionaryHelps.Add(tagAshStatus + "474", "Must use J5 for initializing a recurring transaction");
            DictionaryHelps.Add(tagAshStatus + "475", "Must input number of installments or total amount for recurring transaction");
            DictionaryHelps.Add(tagAshStatus + "476", "Current installment in recurring transaction must have field current installment number");
            DictionaryHelps.Add(tagAshStatus + "477", "Current installment in recurring transaction must have id number of the initializiation transaction");
            DictionaryHelps.Add(tagAshStatus + "478", "Current installment in recurring transaction must have authorization number of initialization transaction");
            DictionaryHelps.Add(tagAshStatus + "479", "Current installment in recurring transaction must have date and time of initialization transaction");
            DictionaryHelps.Add(tagAshStatus + "480", "Missing field original authorization");
            DictionaryHelps.Add(tagAshStatus + "481", "Missing field number of units when transaction is done without currency");
            DictionaryHelps.Add(tagAshStatus + "482", "A giftcard can be used with the following transaction types: regular, refund, discharge, topup and balance");
            DictionaryHelps.Add(tagAshStatus + "483", "Must enter card license plate number when doing transaction in a petrol terminal");
            DictionaryHelps.Add(tagAshStatus + "484", "Invalid license plate number");
            DictionaryHelps.Add(tagAshStatus + "485", "Invalid license plate number");
            DictionaryHelps.Add(tagAshStatus + "486", "Must enter speedometer");
            DictionaryHelps.Add(tagAshStatus + "487", "You can perform an obligo update only in a two-phase petrol terminal");
            DictionaryHelps.Add(tagAshStatus + "489", "Only regular debit is allowed with petrol card");
            DictionaryHelps.Add(tagAshStatus + "490", "Petrol cards can be used only with petrol terminals");
            DictionaryHelps.Add(tagAshStatus + "491", "A transaction with conversion must include the following fields");
            DictionaryHelps.Add(tagAshStatus + "492", "No covfersion on NIS/Dollar transaction");
            DictionaryHelps.Add(tagAshStatus + "493", "Must include one of the following fields: discount amount, number of units or discount percentage");
            DictionaryHelps.Add(tagAshStatus + "494", "Incorrect/Different Terminal ID");
            DictionaryHelps.Add(tagAshStatus + "495", "Fallback is not allowed");
            DictionaryHelps.Add(tagAshStatus + "496", "Cannot link credit-term which is different than Credit with installments");
            DictionaryHelps.Add(tagAshStatus + "497", "Cannot link to dollar/index in a currency which is different than Nis");
            DictionaryHelps.Add(tagAshStatus + "498", "Local Isracard card. The separator must be in position 18");
            DictionaryHelps.Add(tagAshStatus + "500", "Transaction aborted by user");
            DictionaryHelps.Add(tagAshStatus + "504", "Pan entry mode and card number are incompatible");
            DictionaryHelps.Add(tagAshStatus + "505", "Invalid transaction type");
            DictionaryHelps.Add(tagAshStatus + "506", "Invalid ECI");
            DictionaryHelps.Add(tagAshStatus + "507", "Transaction amount is bigger than authorized amount");
            DictionaryHelps.Add(tagAshStatus + "512", "You can't use void authorization number with this transaction");
            DictionaryHelps.Add(tagAshStatus + "551", "Response message is incompatible with request message");
            DictionaryHelps.Add(tagAshStatus + "552", "Error in field 55");
            DictionaryHelps.Add(tagAshStatus + "553", "Error from Tandem");
            DictionaryHelps.Add(tagAshStatus + "554", "Response is missing field mmc_18");
            DictionaryHelps.Add(tagAshStatus + "555", "Response is missing field response_code_25");
            DictionaryHelps.Add(tagAshStatus + "556", "Response is missing field rrn_37");
            DictionaryHelps.Add(tagAshStatus + "557", "Response is missing field comp_retailer_num_42");
            DictionaryHelps.Add(tagAshStatus + "558", "Response is missing field auth_code_43");
            DictionaryHelps.Add(tagAshStatus + "559", "Response is missing field f39_response_39");
            DictionaryHelps.Add(tagAshStatus + "560", "Response is missing field authorization_no_38");
            DictionaryHelps.Add(tagAshStatus + "561", "Response is missing field additional_data_48.solek_auth_no");
            DictionaryHelps.Add(tagAshStatus + "562", "Missing one of these fields: conversion_rate_09, conversion_amount_08, conversion_currency_51");
            DictionaryHelps.Add(tagAshStatus + "563", "Field value is incompatible with field auth_code_43");
            DictionaryHelps.Add(tagAshStatus + "564", "Response is missing field additional_amounts54.cashback_amount");
            DictionaryHelps.Add(tagAshStatus + "565", "Incompatibility between fields 25 and 43");
            DictionaryHelps.Add(tagAshStatus + "566", "Field 90 and 119 must return in a two-phases petrol terminal");
            DictionaryHelps.Add(tagAshStatus + "567", "Fields 25,127 are invalid in a two-phases petrol terminal");
            // Negative codes keep their minus sign in the key. The value -98 is 3 characters long,
            // so GetHelp builds "AshStatus-98". A value written as 98 would not reach this entry.
            DictionaryHelps.Add(tagAshStatus + "-98", "ERROR_IN_NEG_FILE");
            DictionaryHelps.Add(tagAshStatus + "-99", "General error");
            // The 700 series covers failures on the pinpad side and in communication. AshStatus702
            // is a separate key from ResultCode702 above, with different text.
            DictionaryHelps.Add(tagAshStatus + "700", "Transaction rejected by Pinpad");
            DictionaryHelps.Add(tagAshStatus + "701", "Error in Pinpad");
            DictionaryHelps.Add(tagAshStatus + "702", "Invalid COM port");
            DictionaryHelps.Add(tagAshStatus + "703", "Transaction failed");
            DictionaryHelps.Add(tagAshStatus + "704", "Transaction cancelled");
            DictionaryHelps.Add(tagAshStatus + "705", "Transaction aborted by user/timeout.");
            DictionaryHelps.Add(tagAshStatus + "706", "Wait time is too long");
            DictionaryHelps.Add(tagAshStatus + "707", "Cardholder removed his card before transaction end");
            DictionaryHelps.Add(tagAshStatus + "708", "PINPAD_UserRetriesExceeded");
            DictionaryHelps.Add(tagAshStatus + "709", "PINPAD_PINPadTimeout");
            DictionaryHelps.Add(tagAshStatus + "710", "Communication error with Pinpad");
            DictionaryHelps.Add(tagAshStatus + "711", "PINPAD_PINPadMessageError");
            DictionaryHelps.Add(tagAshStatus + "712", "PINPAD_PINPadNotInitialized");
            DictionaryHelps.Add(tagAshStatus + "713", "PINPAD_PINPadCardReaderError");
            DictionaryHelps.Add(tagAshStatus + "714", "PINPAD_ReaderTimeout");
            DictionaryHelps.Add(tagAshStatus + "715", "PINPAD_ReaderCommsError");
            DictionaryHelps.Add(tagAshStatus + "716", "PINPAD_ReaderMessageError");
            DictionaryHelps.Add(tagAshStatus + "717", "PINPAD_HostMessageError");
            DictionaryHelps.Add(tagAshStatus + "718", "PINPAD_HostConfigError");
            DictionaryHelps.Add(tagAshStatus + "719", "PINPAD_HostKeyError");
            DictionaryHelps.Add(tagAshStatus + "720", "PINPAD_HostConnectError");
            DictionaryHelps.Add(tagAshStatus + "721", "PINPAD_HostTransmitError");
            DictionaryHelps.Add(tagAshStatus + "722", "PINPAD_HostReceiveError");
            DictionaryHelps.Add(tagAshStatus + "723", "PINPAD_HostTimeout");
            DictionaryHelps.Add(tagAshStatus + "724", "PINVerificationNotSupportedByCard");
            DictionaryHelps.Add(tagAshStatus + "725", "PINVerificationFailed");
            DictionaryHelps.Add(tagAshStatus + "726", "Error parsing Config.ini file");
            DictionaryHelps.Add(tagAshStatus + "730", "Pinpad authorized transaction in contrary to payment application decision");
            DictionaryHelps.Add(tagAshStatus + "731", "Card was not inserted");
            // Commands are added in padded and unpadded pairs because GetHelp compares exact
            // strings. The value 001 builds "Command001" and the value 1 builds "Command1", and
            // both give "Performing Transaction". Command000 has no unpadded twin, so the value 0
            // finds nothing.
            DictionaryHelps.Add(tagCommand + "000", "PinPad not returned request command");
            DictionaryHelps.Add(tagCommand + "001", "Performing Transaction");
            DictionaryHelps.Add(tagCommand + "1", "Performing Transaction");
            DictionaryHelps.Add(tagCommand + "002", "Fetch Jenr File");
            DictionaryHelps.Add(tagCommand + "2", "Fetch Jenr File");
            DictionaryHelps.Add(tagCommand + "003", "Communication Test");
            DictionaryHelps.Add(tagCommand + "3", "Communication Test");
            DictionaryHelps.Add(tagCommand + "005", "Fetch Total File");
            DictionaryHelps.Add(tagCommand + "5", "Fetch Total File");
            DictionaryHelps.Add(tagCommand + "006", "Transmit Transactions to Shva");
            DictionaryHelps.Add(tagCommand + "6", "Transmit Transactions to Shva");
            DictionaryHelps.Add(tagCommand + "007", "Fetch Tran File");
            DictionaryHelps.Add(tagCommand + "7", "Fetch Tran File");
            DictionaryHelps.Add(tagCommand + "008", "Fetch Data File");
            DictionaryHelps.Add(tagCommand + "8", "Fetch Data File");
            DictionaryHelps.Add(tagCommand + "010", "Generic Command");
            DictionaryHelps.Add(tagCommand + "10", "Generic Command");
            DictionaryHelps.Add(tagCommand + "012", "Transaction Query");
            DictionaryHelps.Add(tagCommand + "12", "Transaction Query");
            DictionaryHelps.Add(tagCommand + "013", "PinPad Configuration");
            DictionaryHelps.Add(tagCommand + "13", "PinPad Configuration");
            DictionaryHelps.Add(tagCommand + "014", "Fetch Statis File");
            DictionaryHelps.Add(tagCommand + "14", "Fetch Statis File");
            DictionaryHelps.Add(tagCommand + "015", "Deposit Report");
            DictionaryHelps.Add(tagCommand + "15", "Deposit Report");
            DictionaryHelps.Add(tagCommand + "016", "Retrieve File");
            DictionaryHelps.Add(tagCommand + "16", "Retrieve File");
            DictionaryHelps.Add(tagCommand + "023", "Swipe");
            DictionaryHelps.Add(tagCommand + "23", "Swipe");
            // "PanEntryMode0" and "PanEntryMode00" are different keys with different notes. The
            // values 5 and 05 are also separate keys, although they share text. The exact digits
            // of the value decide which note comes back.
            DictionaryHelps.Add("PanEntryMode0", "PiPad/Magnetic Card");
            DictionaryHelps.Add("PanEntryMode00", "Magnetic Card");
            DictionaryHelps.Add("PanEntryMode4", "Contactless MSR");
            DictionaryHelps.Add("PanEntryMode5", "Contactless EMV");
            DictionaryHelps.Add("PanEntryMode05", "Contactless EMV");
            DictionaryHelps.Add("PanEntryMode6", "Mobile Contactless MSR");
            DictionaryHelps.Add("PanEntryMode7", "Mobile Contactless EMV");
            DictionaryHelps.Add("PanEntryMode10", "Mobile Number");
            DictionaryHelps.Add("PanEntryMode40", "EMV Contact");
            DictionaryHelps.Add("PanEntryMode50", "Card not Present (Phone)");
            DictionaryHelps.Add("PanEntryMode51", "Signature");
            DictionaryHelps.Add("PanEntryMode52", "Internet");
            DictionaryHelps.Add("PanEntryMode80", "Fallback");
            DictionaryHelps.Add("PanEntryMode81", "Empty Candidate List");
            // Currency keys use three-digit numeric currency codes from ISO 4217. A currency not
            // listed here gets no note.
            DictionaryHelps.Add("Currency376", "NIS (Israeli New Shekel)");
            DictionaryHelps.Add("Currency840", "USD ($ Dollar)");
            DictionaryHelps.Add("Currency978", "EUR (€ Euro)");
            // This key has no code appended. GetHelp looks up the bare tag name only when the value
            // is 9 or more characters long, so a terminal ID of that length gets this note.
            DictionaryHelps.Add("TerminalId", "Terminal ID");
            // TermNo is added in padded and unpadded form for station 1 only. Any other station
            // number gets no note.
            DictionaryHelps.Add("TermNo001", "Station number 1 (Not multiple pinpads).");
            DictionaryHelps.Add("TermNo1", "Station number 1 (Not multiple pinpads).");
            // Solek notes exist only for the values 1, 2 and 3. Their text is returned exactly as
            // stored.
            DictionaryHelps.Add("Solek1", "ישראכרט (Isracard)");
            DictionaryHelps.Add("Solek2", "כ.א.ל (CAL)");
            DictionaryHelps.Add("Solek3", "לאומיקארד (Leumicard)");
            // CardType follows the same padded and unpadded pairing for one-digit types. Types 70,
            // 73, 74 and 99 exist only in two-digit form, and 041 and 41 are both added for the
            // same type.
            string tagCardType = "CardType";
            DictionaryHelps.Add(tagCardType + "00", "Default");
            DictionaryHelps.Add(tagCardType + "0", "Default");
            DictionaryHelps.Add(tagCardType + "01", "Immediate");
            DictionaryHelps.Add(tagCardType + "1", "Immediate");

            DictionaryHelps.Add(tagCardType + "70", "Club");
            DictionaryHelps.Add(tagCardType + "03", "Petrol");
            DictionaryHelps.Add(tagCardType + "3", "Petrol");
            DictionaryHelps.Add(tagCardType + "04", "Dual card");
            DictionaryHelps.Add(tagCardType + "4", "Dual card");
            DictionaryHelps.Add(tagCardType + "73", "Petrol club");
            DictionaryHelps.Add(tagCardType + "74", "Dual club");
            DictionaryHelps.Add(tagCardType + "06", "Chrageable");
            DictionaryHelps.Add(tagCardType + "6", "Chrageable");

            DictionaryHelps.Add(tagCardType + "08", "Petrol");
            DictionaryHelps.Add(tagCardType + "8", "Petrol");
            DictionaryHelps.Add(tagCardType + "99", "Tourist Card");
            DictionaryHelps.Add(tagCardType + "041", "Not defined yet");
            DictionaryHelps.Add(tagCardType + "41", "Not defined yet");
            // Mti keys take the message type value as written, so the value 400 builds "Mti400". A
            // padded value such as 0400 would miss.
            DictionaryHelps.Add("Mti100", "Regular Transation");
            DictionaryHelps.Add("Mti400", "Void Transaction");
            DictionaryHelps.Add("Mti420", "Void Pre authorized transaction (void J5)");
            // TranType pairs the padded and unpadded forms for types 1, 2, 3, 6 and 7. Types 11,
            // 30, 53, 55 and 99 exist only as two digits.
            string tagTranType = "TranType";
            DictionaryHelps.Add(tagTranType + "01", "Debit (Regular)");
            DictionaryHelps.Add(tagTranType + "1", "Debit (Regular)");
            DictionaryHelps.Add(tagTranType + "02", "Discharge");
            DictionaryHelps.Add(tagTranType + "2", "Discharge");
            DictionaryHelps.Add(tagTranType + "03", "Forced");
            DictionaryHelps.Add(tagTranType + "3", "Forced");
            DictionaryHelps.Add(tagTranType + "06", "Cashback");
            DictionaryHelps.Add(tagTranType + "6", "Cashback");
            DictionaryHelps.Add(tagTranType + "07", "Cash");
            DictionaryHelps.Add(tagTranType + "7", "Cash");
            DictionaryHelps.Add(tagTranType + "11", "Recurring");
            DictionaryHelps.Add(tagTranType + "30", "Check balance");
            DictionaryHelps.Add(tagTranType + "53", "Refund");
            DictionaryHelps.Add(tagTranType + "55", "Topup (charge)");
            DictionaryHelps.Add(tagTranType + "99", "Get info");
            // These keys join the Response prefix, a field word and the value; for example
            // "ResponseCvv21" is ResponseCvv2 followed by 1. Only the joined text counts, so a
            // name ResponseCvv with value 21 reaches the same entry.
            string tagRes = "Response";
            DictionaryHelps.Add(tagRes + "Id0", "Not entered");
            DictionaryHelps.Add(tagRes + "Id1", "Valid");
            DictionaryHelps.Add(tagRes + "Id2", "Invalid");
            DictionaryHelps.Add(tagRes + "Id3", "Not Checked");
            DictionaryHelps.Add(tagRes + "Cvv20", "Not entered");
            DictionaryHelps.Add(tagRes + "Cvv21", "Valid");
            DictionaryHelps.Add(tagRes + "Cvv22", "Invalid");
            DictionaryHelps.Add(tagRes + "Cvv23", "Not checked");
            DictionaryHelps.Add(tagRes + "Avs0", "Not entered");
            DictionaryHelps.Add(tagRes + "Avs1", "Valid");
            DictionaryHelps.Add(tagRes + "Avs2", "Invalid");
            DictionaryHelps.Add(tagRes + "Avs3", "Not checked");
            // AuthCode keys end with Manpik or Solek and then a single digit from 0 to 7. The
            // prefix is joined with no separator, as with every other key here.
            string tagAuthCode = "AuthCode";
            DictionaryHelps.Add(tagAuthCode + "Manpik0", "Transaction without authorization number");
            DictionaryHelps.Add(tagAuthCode + "Manpik1", "Authorized by issuer");
            DictionaryHelps.Add(tagAuthCode + "Manpik2", "Declined by issuer");
            DictionaryHelps.Add(tagAuthCode + "Manpik3", "Authorized by Shva");
            DictionaryHelps.Add(tagAuthCode + "Manpik4", "Declined by Shva");
            DictionaryHelps.Add(tagAuthCode + "Manpik5", "Authorized by voice");
            DictionaryHelps.Add(tagAuthCode + "Manpik6", "Declined by voice");
            DictionaryHelps.Add(tagAuthCode + "Manpik7", "Authorized Off line by chip");
            DictionaryHelps.Add(tagAuthCode + "Solek0", "Transaction has no authorization number from acquirer");
            DictionaryHelps.Add(tagAuthCode + "Solek1", "Authorized by acquirer");
            DictionaryHelps.Add(tagAuthCode + "Solek2", "Declined by acquirer");
            DictionaryHelps.Add(tagAuthCode + "Solek3", "Authorized by Shva");
            DictionaryHelps.Add(tagAuthCode + "Solek4", "Declined by Shva");
            DictionaryHelps.Add(tagAuthCode + "Solek5", "Authorized by voice");
            DictionaryHelps.Add(tagAuthCode + "Solek6", "Declined by voice");
            DictionaryHelps.Add(tagAuthCode + "Solek7", "Atuhorized by acquirer for pre authorization");

            // The entries from here through RequestId have no value suffix. GetHelp reaches a bare
            // key only when the value is empty or at least 9 characters long. A 14-character
            // RequestId in the yyyyMMddHHmmss form matches "RequestId". An 8-character CardName
            // value instead builds CardName followed by that value and finds nothing.
            DictionaryHelps.Add("Pan", "Same value as it came in the J2 transaction");
            DictionaryHelps.Add("CardName", "Card Name");
            DictionaryHelps.Add("CardHash", "Hash result on the card number (the PAN). MD5.");
            DictionaryHelps.Add("Retailer", "The long terminal ID");
            DictionaryHelps.Add("ComRetailerNum", "Business number");
            DictionaryHelps.Add("Uid", "YYMMDDHHMMSS_TTTTTTT_RRR_C (TimeStamp_TerminalId_ECR_Checksum");
            DictionaryHelps.Add("appVersion", "Application version of the Ashrait EMV");
            DictionaryHelps.Add("AID", "Chip Application Id");
            DictionaryHelps.Add("TVR", "Terminal Verification results");
            DictionaryHelps.Add("TelNoCom", "Phone number of the acquirer");
            DictionaryHelps.Add("Xfield", "Transaction Query");
            DictionaryHelps.Add("RequestId", "Request ID (yyyyMMddHHmmss)");
            // Despite the tag prefix in its name, this local holds note text, not part of a key.
            // All seven status elements map the value 0 to this text. They map the value 1 to the
            // connection-OK text, and the value 9 to the not-checked text that follows.
            string tagConnectionError = "Connection Error";
            DictionaryHelps.Add("TMSCommStatus0", tagConnectionError);
            DictionaryHelps.Add("FTPServerStatus0", tagConnectionError);
            DictionaryHelps.Add("ShvaCommStatus0", tagConnectionError);
            DictionaryHelps.Add("EvtetecCommStatus0", tagConnectionError);
            DictionaryHelps.Add("CertServerStatus0", tagConnectionError);
            DictionaryHelps.Add("SwitchCommStatus0", tagConnectionError);
            DictionaryHelps.Add("ReportServerStatus0", tagConnectionError);
            string tagConnectionOk = "Connection OK";
            DictionaryHelps.Add("TMSCommStatus1", tagConnectionOk);
            DictionaryHelps.Add("FTPServerStatus1", tagConnectionOk);
            DictionaryHelps.Add("ShvaCommStatus1", tagConnectionOk);
            DictionaryHelps.Add("EvtetecCommStatus1", tagConnectionOk);
            DictionaryHelps.Add("CertServerStatus1", tagConnectionOk);
            DictionaryHelps.Add("SwitchCommStatus1", tagConnectionOk);
            DictionaryHelps.Add("ReportServerStatus1", tagConnectionOk);
            string tagStatus9 = "9 used for Not Checked Status";
            DictionaryHelps.Add("TMSCommStatus9", tagStatus9);
            DictionaryHelps.Add("FTPServerStatus9", tagStatus9);
            DictionaryHelps.Add("ShvaCommStatus9", tagStatus9);
            DictionaryHelps.Add("EvtetecCommStatus9", tagStatus9);
            DictionaryHelps.Add("CertServerStatus9", tagStatus9);
            DictionaryHelps.Add("SwitchCommStatus9", tagStatus9);
            DictionaryHelps.Add("ReportServerStatus9", tagStatus9);
            // FileNo0 and FileNo00 are separate keys, so both ways of writing zero get a note.
            // Only file number 1 is explained among the other values.
            DictionaryHelps.Add("FileNo0", "Using 0 to get the transaction in the current file");
            DictionaryHelps.Add("FileNo00", "Using 00 to get the transaction in the current file");
            DictionaryHelps.Add("FileNo1", "The file number 1 of the transactions batch");
            // Here the value part is a locale string such as iw_US, which is 5 characters long. So
            // it is appended to the name like a short code would be.
            DictionaryHelps.Add("SlipLangiw_US", "English language of the slip");
            DictionaryHelps.Add("SlipLangiw_IL", "Hebrew language of the slip");
            DictionaryHelps.Add("Languageen_US", "English");
            DictionaryHelps.Add("Languageiw_IL", "Hebrew");
            // One shared note is used for ResultCode -1 and for code 777 under both Status and
            // AshStatus. The -1 key keeps its minus sign.
            string tagError1 = "Check EvtetecPaymentService status; Terminal connection; Terminal ID; Port No.";
            DictionaryHelps.Add(tagResCode + "-1", tagError1);
            DictionaryHelps.Add(tagStatus + "777", tagError1);
            DictionaryHelps.Add(tagAshStatus + "777", tagError1);
            // These are bare keys. Their notes appear only when the element is empty or its text
            // is 9 or more characters long.
            DictionaryHelps.Add("SmartRetailVersion", "Software version of SmartRetail app");
            DictionaryHelps.Add("AshraitEMVVersion", "Software version of Ashrait EMV");
            // CurrentRecord has a note only for the padded value 000, and RecordFrom and RecordTo
            // only for the value 1. Any other record number gets no comment.
            DictionaryHelps.Add("CurrentRecord000", "Using 000 to tell the Pinpad that we want to start getting the TRAN file.");
            DictionaryHelps.Add("RecordFrom1", "This is a first record in the response are starting from");
            DictionaryHelps.Add("RecordTo1", "The record in the response is ending in the same record number 1");
            // ExtraInfo is a bare key, so its note is added only when the element is empty or its
            // text is at least 9 characters long.
            DictionaryHelps.Add("ExtraInfo", "LifeStyleCheck: 0–Undetermined; 1–LifeStyle Single; 2–LifeStyle Multi");

            // SubCommand notes for 1 to 5 are added here and 6 to 15 after the flag settings. The
            // split makes no difference to lookup.
            string tagSubCommand = "SubCommand";
            DictionaryHelps.Add(tagSubCommand + "1", "Call Switch to get Parameters");
            DictionaryHelps.Add(tagSubCommand + "2", "Call Evtetec Technician Server to get Parameters");
            DictionaryHelps.Add(tagSubCommand + "3", "Send Logs to FTP. Upload the Logs");
            DictionaryHelps.Add(tagSubCommand + "4", "Call Certificates Server to obtain a new Certificate");
            DictionaryHelps.Add(tagSubCommand + "5", "Call Reports Server");
            // Each flag from here to CardInside maps only 0 and 1. Any other value builds a key
            // that is not present.
            DictionaryHelps.Add("EnableIdleSwipe0", "Idle swipe is disabled");
            DictionaryHelps.Add("EnableIdleSwipe1", "Idle swipe is enabled");
            DictionaryHelps.Add("EnableSmartSwipe0", "Smart swipe is disabled");
            DictionaryHelps.Add("EnableSmartSwipe1", "Smart swipe is enabled");
            DictionaryHelps.Add("BlockDoubleTrans0", "Block double transaction is disabled");
            DictionaryHelps.Add("BlockDoubleTrans1", "Block double transaction is enabled");
            DictionaryHelps.Add("BlockAutoSwitchBatchDelete0", "Switch batch will be deleted automatically on midnight");
            DictionaryHelps.Add("BlockAutoSwitchBatchDelete1", "Switch batch will not be deleted automatically");
            DictionaryHelps.Add("PinpadLock0", "Pinpad is not locked");
            DictionaryHelps.Add("PinpadLock1", "Pinpad is locked");
            DictionaryHelps.Add("SkipDoubleTranCheck0", "No override Pinpad configured block double transactions.");
            DictionaryHelps.Add("SkipDoubleTranCheck1", "Not check for double transactions, even if is configured to check it.");
            // Both the Tran and Trans spellings are added for EnableTranSteps, TranStepsAddress
            // and MustTranSteps, so either element name gets the same note. The two address keys
            // are bare, so only an empty value or one of 9 or more characters reaches them.
            DictionaryHelps.Add("EnableTranSteps0", "Transaction steps are disabled");
            DictionaryHelps.Add("EnableTranSteps1", "Transaction steps are enabled");
            DictionaryHelps.Add("EnableTransSteps0", "Transaction steps are disabled");
            DictionaryHelps.Add("EnableTransSteps1", "Transaction steps are enabled");
            DictionaryHelps.Add("TranStepsAddress", "The IP address and the port number of the listener for the transaction steps");
            DictionaryHelps.Add("TransStepsAddress", "The IP address and the port number of the listener for the transaction steps");
            DictionaryHelps.Add("MustTranSteps0", "Pinpad will continue transaction while Listener not working");
            DictionaryHelps.Add("MustTranSteps1", "Pinpad will stop transaction while Listener not working");
            DictionaryHelps.Add("MustTransSteps0", "Pinpad will continue transaction while Listener not working");
            DictionaryHelps.Add("MustTransSteps1", "Pinpad will stop transaction while Listener not working");
            DictionaryHelps.Add("EnableFullPAN0", "Full PAN is disabled");
            DictionaryHelps.Add("EnableFullPAN1", "Full PAN is enabled");
            DictionaryHelps.Add("AccessControl0", "Access control is disabled");
            DictionaryHelps.Add("AccessControl1", "Access control is enabled");
            DictionaryHelps.Add("CardInside0", "No card inside");
            DictionaryHelps.Add("CardInside1", "Card inside contact reader");
            // The SubCommand keys continue from the earlier group. Keys 6 to 15 must not repeat 1
            // to 5, or Add would throw.
            DictionaryHelps.Add(tagSubCommand + "6", "Call Shva. WITHOUT TRANSMITTING TRANSACTIONS");
            DictionaryHelps.Add(tagSubCommand + "7", "Call TMS (Terminal Management System)");
            DictionaryHelps.Add(tagSubCommand + "8", "Restart Pinpad (reboot)");
            DictionaryHelps.Add(tagSubCommand + "9", "Ping Address");
            DictionaryHelps.Add(tagSubCommand + "10", "Delete Shva parameters");
            DictionaryHelps.Add(tagSubCommand + "11", "Delete Shva black list");
            DictionaryHelps.Add(tagSubCommand + "12", "Notify the Switch about all not notified transactions records");
            DictionaryHelps.Add(tagSubCommand + "13", "Delete the current Pinpad TRAN file");
            DictionaryHelps.Add(tagSubCommand + "14", "Tell the Switch to transmit all accumulated transactions to Shva");
            DictionaryHelps.Add(tagSubCommand + "15", "About transaction that started with J2");

            // StepCode keys always carry the four-digit padded step, so the value 0070 builds
            // "StepCode0070". This is the padded counterpart of the PinpadStep entries above.
            string tagStepCode = "StepCode";
            DictionaryHelps.Add(tagStepCode + "0010", "Transaction request has arrived to Ashrait EMV application");
            DictionaryHelps.Add(tagStepCode + "0020", "Cardholder is required to present his card. Abort is possible in this step");
            DictionaryHelps.Add(tagStepCode + "0030", "The cardholder swiped the card in the magnetic card reader");
            DictionaryHelps.Add(tagStepCode + "0031", "The cardholder swiped a magnetic card but he must use the chip");
            DictionaryHelps.Add(tagStepCode + "0040", "The cardholder inserted the card into the smart card reader");
            DictionaryHelps.Add(tagStepCode + "0050", "The cardholder tapped the card on the contactless reader");
            DictionaryHelps.Add(tagStepCode + "0060", "The cardholder tapped his mobile phone on the contactless reader");
            DictionaryHelps.Add(tagStepCode + "0070", "The cardholder is required to enter the PIN (secret code)");
            DictionaryHelps.Add(tagStepCode + "0071", "The cardholder is required to enter the PIN (secret code) another time (the previous PIN was wrong)");
            DictionaryHelps.Add(tagStepCode + "0072", "The cardholder is required to enter the PIN (secret code) another time. But Watch out! This is the last try");
            DictionaryHelps.Add(tagStepCode + "0073", "The cardholder is required to enter the PIN (secret code). This is the first try but it is also the last try!. A wrong PIN will cause his credit card to be blocked.");
            DictionaryHelps.Add(tagStepCode + "0074", "The cardholder entered a PIN digit (don\'t worry, there is no way to know which digit was pressed)");
            DictionaryHelps.Add(tagStepCode + "0075", "The cardholder used the backspace to erase one digit of the PIN");
            DictionaryHelps.Add(tagStepCode + "0076", "The cardholder pressed on the green button to confirm the PIN.  That doesn\'t mean that the PIN is correct or incorrect.");
            DictionaryHelps.Add(tagStepCode + "0077", "The cardholder pressed on the red button to abort the PIN entry. The transaction cannot be completed.");
            DictionaryHelps.Add(tagStepCode + "0078", "The PIN the cardholder entered was found to be correct");
            DictionaryHelps.Add(tagStepCode + "0079", "The PIN the cardholder entered was found to be incorrect");
            DictionaryHelps.Add(tagStepCode + "0085", "The cardholder removed his card in the middle of PIN entry. The transaction cannot be completed.");
            DictionaryHelps.Add(tagStepCode + "0086", "The Pinpad is waiting for card removal");
            DictionaryHelps.Add(tagStepCode + "0087", "The cardholder needs to input something using the Pinpad keys");
            DictionaryHelps.Add(tagStepCode + "0100", "The cardholder is required to enter his ID number");
            DictionaryHelps.Add(tagStepCode + "0110", "The cardholder is required to enter the card CVV");
            DictionaryHelps.Add(tagStepCode + "0120", "The cardholder is required to enter the card number. ");
            DictionaryHelps.Add(tagStepCode + "0130", "The cardholder is required to enter the expiration date.");
            DictionaryHelps.Add(tagStepCode + "0200", "The Pinpad is going to write the transaction into the transaction batch (the TRAN file)");
            DictionaryHelps.Add(tagStepCode + "0210", "The Pinpad has finished writing the transaction into the transaction batch (the TRAN file)");
            DictionaryHelps.Add(tagStepCode + "0250", "The Pinpad is calling Shva to get authorization for the transaction");
            DictionaryHelps.Add(tagStepCode + "0260", "Shva communication has ended");
            DictionaryHelps.Add(tagStepCode + "0220", "Ashrait EMV is checking the permissions of the card");
            DictionaryHelps.Add(tagStepCode + "0300", "Ashrait EMV is starting the full communication to Shva");
            DictionaryHelps.Add(tagStepCode + "0310", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagStepCode + "0320", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagStepCode + "0330", "While Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagStepCode + "0340", "Whie Ashrait EMV is doing the full communication to Shva");
            DictionaryHelps.Add(tagStepCode + "0350", "End of full communication to Shva");
            DictionaryHelps.Add(tagStepCode + "0400", "This step is for the Swipe Command. The cardholder must swipe his card.");
            DictionaryHelps.Add(tagStepCode + "0500", "The contact transaction has been approved. The cardholder must remove his card");
            DictionaryHelps.Add(tagStepCode + "0505", "The contact transaction has been declined. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0510", "There is a processing error in the contact transaction. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0515", "The contact transaction was aborted. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0520", "The contact transaction failed because of invalid card. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0525", "The cardholder removed his card");
            DictionaryHelps.Add(tagStepCode + "0530", "The contact transaction failed because the card AID is blocked. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0535", "The contact transaction failed because the cardholder cancelled the PIN entry. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0540", "The contact transaction failed because the card is blocked. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0545", "The contact transaction failed because there is no matching AID. The cardholder must remove his card.");
            DictionaryHelps.Add(tagStepCode + "0600", "USER SHOULD TRY TAPPING AGAIN");
            DictionaryHelps.Add(tagStepCode + "0605", "USER TAPPED TOO MANY CARDS TRY AGAIN");
            // 9000 already has four digits, so it needs no padding to match the StepCode pattern.
            DictionaryHelps.Add(tagStepCode + "9000", "END OF TRANSACTION");

            // Here the value part is the word No or Yes, so the element Base64 with text Yes
            // builds "Base64Yes".
            DictionaryHelps.Add("Base64No", "BlockData is not encoded");
            DictionaryHelps.Add("Base64Yes", "BlockData is encoded by Base64");
            // This is the last Add. A new entry anywhere in this method needs a key not used
            // above, because a duplicate throws and would stop the fill.
            DictionaryHelps.Add("GetToken1", "Token request at the end of the standard J2");

        }

        #endregion
        #region logger        

        /// <summary>
        /// Turns an element name and its text into a note. The value is joined to the name only
        /// when it is shorter than 9 characters; otherwise the name alone is the key. For example,
        /// ("ResultCode", "10001") builds "ResultCode10001" and returns "Amount too big.". A
        /// 14-character RequestId value is looked up as "RequestId" alone. Neither argument may be
        /// null, because both are trimmed. An unknown key returns an empty string, which
        /// AddCommentsToXml treats as having no note.
        /// </summary>
        public static string GetHelp(string name, string value)
        {
            string ret, nameTag;
            // Count is zero only before the first fill, so the table is built on the first call
            // and reused after that. SetDictionaryHelp is private and is called only from here.
            if (DictionaryHelps.Count == 0)
                SetDictionaryHelp();

            // The empty string is the not-found result, and callers compare against "" rather than
            // null.
            ret = "";
            // Trimming both sides lets padded input such as " ResultCode " and " 0 " still build
            // "ResultCode0". Trim on a null argument throws NullReferenceException.
            nameTag = name.Trim();
            value = value.Trim();
            // 8 characters is the longest value that is appended: "12345678" is joined to the
            // name, while "123456789" is not. Card numbers, hashes and timestamps therefore fall
            // back to the bare name. An empty value also leaves just the name, because appending
            // "" changes nothing.
            if (value.Length < 9)
                nameTag = nameTag + value;

            // Keys are compared with the dictionary's default case-sensitive string comparison, so
            // "resultcode0" misses. A missing key leaves ret empty instead of throwing.
            if (DictionaryHelps.ContainsKey(nameTag))
                ret = DictionaryHelps[nameTag];

            return ret;
        }

        /// <summary>
        /// Adds notes to a serialized output document that has one element per line. It cleans up
        /// tabs and spaces, splits the text at each line break that sits between two tags, and then
        /// rebuilds the text line by line. For each line of the form name&gt;value&lt;/name it adds
        /// the note from GetHelp as an XML comment after that element. Null input throws at the
        /// first Replace.
        /// </summary>
        public static string AddCommentsToXml(string outputObjXml)
        {
            // Tabs are removed from the whole input before any check, so even documents skipped by
            // the next test come back without tabs.
            string result = outputObjXml.Replace("\t", "");
            string[] paramLines;
            string param, paramValue;
            string[] paramNameValue;
            // Output holding Record or BlockData elements skips all annotation and is returned as
            // the tab-free text. The test looks for those exact opening tags, so a tag with
            // attributes or in a different case does not trigger it.
            if (!(result.Contains("<Record>") || result.Contains("<BlockData>")))
            {
                // Spaces around tags are removed, so the only thing left between two elements is
                // CRLF or LF. That line ending is then the one split point used below.
                result = UtilsLib.UtilsL.ReplaceAll(result, "  ", " ");
                result = UtilsLib.UtilsL.ReplaceAll(result, "> ", ">");
                result = UtilsLib.UtilsL.ReplaceAll(result, " <", "<");
                // Each "&gt;CRLF&lt;" or "&gt;LF&lt;" boundary becomes a single "\n", which removes
                // the outer angle brackets at every split. For example,
                // "&lt;A&gt;CRLF&lt;ResultCode&gt;0&lt;/ResultCode&gt;CRLF&lt;/A&gt;" turns into
                // the lines "&lt;A", "ResultCode&gt;0&lt;/ResultCode" and "/A&gt;".
                result = UtilsLib.UtilsL.ReplaceAll(result, ">\r\n<", "\n");
                result = UtilsLib.UtilsL.ReplaceAll(result, ">\n<", "\n");
                // After the joins, anything shorter than 8 characters yields an empty string, not
                // the input. For example "<a></a>" is 7 characters long and returns "".
                if (result.Length < 8)
                    return "";

                // The split is on LF only. A CR left in a line break that did not sit between two
                // tags stays inside that line's text.
                paramLines = result.Split('\n');
                // result is reused as the output buffer and is rebuilt from the lines in order,
                // starting here.
                result = "";
                // Worked trace. "<EMV_Output>\r\n<ResultCode>0</ResultCode>\r\n</EMV_Output>"
                // splits into "<EMV_Output", "ResultCode>0</ResultCode" and "/EMV_Output>". The
                // first line gives "<EMV_Output>\r\n<". The second gives
                // "ResultCode>0</ResultCode><!-- SUCCESS -->\r\n<". The last line holds
                // "EMV_Output>", so it is copied with nothing added, and the closing tag is
                // complete again.
                foreach (var t in paramLines)
                {
                    param = t;
                    // Each line is copied first. The code that follows only decides what, if
                    // anything, is appended after it.
                    result = result + param;
                    // Lines that open or close a container element (EMV_Output, any Request or
                    // Response, RedButton) are copied as they are, with nothing added.
                    // RecordsPerRequest also ends with "Request&gt;", so it is excluded here and
                    // still gets its brackets and note.
                    bool isContainerLine = (param.Contains("EMV_Output>") || param.Contains("Request>") || param.Contains("RedButton>") || param.Contains("Response>")) && !param.Contains("RecordsPerRequest>");
                    // The test checks the whole line for these substrings. So a simple element
                    // whose name ends in Request, Response, RedButton or EMV_Output is also copied
                    // with no note and no restored bracket. Such a new element name needs an
                    // exclusion like the RecordsPerRequest one to get its note.
                    if (!isContainerLine)
                    {
                        // A line with no closing tag of its own, such as the outer element's
                        // opening text, also goes through this branch. It splits into fewer than
                        // three parts, so it gets no note and only has its brackets put back.
                        paramValue = "";
                        // Turning "&gt;" into "&lt;" lets a leaf line such as
                        // "ResultCode&gt;0&lt;/ResultCode" split into exactly three parts: the
                        // name, the value and the closing tag.
                        param = param.Replace("\t", "").Replace(">", "<");
                        // An empty element splits into three parts with an empty middle:
                        // "Pan></Pan" becomes "Pan", "" and "/Pan". GetHelp then looks up the bare
                        // key Pan. A self-closing "A/" gives one part and gets no note.
                        paramNameValue = param.Split('<');
                        // A line that does not split into exactly three parts gets no note. That
                        // includes a line holding two elements or an element whose text holds
                        // another tag. A name part that still carries attributes also matches no
                        // key.
                        if (paramNameValue.Length == 3)
                            paramValue = GetHelp(paramNameValue[0], paramNameValue[1]);

                        // This puts back the "&gt;" and "&lt;" that the earlier "\n" replacement
                        // removed, and adds the note as an XML comment just after the element when
                        // there is one. For example, "ResultCode&gt;0&lt;/ResultCode" becomes
                        // "ResultCode&gt;0&lt;/ResultCode&gt;&lt;!-- SUCCESS --&gt;CRLF&lt;".
                        result = result + (paramValue != "" ? string.Format("><!-- {0} -->\r\n<", paramValue) : ">\r\n<");
                    }
                }
            }

            // For skipped documents this is the input without tabs. Very short input has already
            // returned "" above. In every other case it is the rebuilt, annotated text.
            return result;
        }
        #endregion

        #region  dictionaryHelp

        /// <summary>
        /// One table shared by every call in the process. It is empty until the first call to GetHelp
        /// fills it.
        /// </summary>
        static readonly Dictionary<string, string> DictionaryHelps = new Dictionary<string, string>();

        #endregion
    }
}
