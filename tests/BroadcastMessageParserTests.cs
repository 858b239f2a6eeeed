/*
 * Tests broadcast parsing by joining fields with tabs into one line and passing that line, with
 * its length, to the parser. Each test then checks which event messages come back and what they
 * carry. An alarm line gives an alarm-display message and a site-plan message that share one
 * alarm. The action field decides between add, remove or no messages, a short line gives the base
 * message types, and a non-hex type throws. An area-state line and a printer command sent through
 * the data-contract serializer cover the remaining cases.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Brarario.Common;
using Brarario.WcfServices.Interfaces;
using Brarario.WcfServices.Interfaces.EventMsgs;
using Xunit;

namespace Tests
{
    // BroadcastMessageParser on tab-separated broadcast lines.
    public class BroadcastMessageParserTests
    {
        /// <summary>
        /// Mixed ints and strings are turned into text by string.Join, and the length passed is the
        /// character count of the joined line, so the parser reads exactly the given fields.
        /// </summary>
        private static EventMsg[] Parse(params object[] fields)
        {
            var line = string.Join("\t", fields);
            return BroadcastMessageParser.ConvertMessageToEventMsg(line, (uint)line.Length);
        }

        [Fact]
        public void AlarmAddLineGivesTheAlarmAndSitePlanMessagesSharingTheParsedAlarm()
        {
            // Field order: type 1, action 2, point-id type, database type and id 42, then
            // operator, disabled and actual state, alarm count, date, time and priority 5.
            var msgs = Parse(1, 2, 1, 0, 42, 1, 0, 2, 3, "20240115", "12:34:56", 5);

            Assert.Equal(new[] { typeof(AlarmDisplayAlarmWarningEventMsg), typeof(SitePlanStateChangedEventMsg) }, Array.ConvertAll(msgs, m => m.GetType()));
            var alarm = ((AlarmDisplayAlarmWarningEventMsg)msgs[0]).AlarmInfo;
            // Assert.Same proves both messages hold the very same alarm instance.
            Assert.Same(alarm, ((SitePlanStateChangedEventMsg)msgs[1]).Alarm);
            Assert.Equal((PointIdInfo.PointIdType.IDT_POINTGROUP, 0, 42), (alarm.PointIdInfo.Type, alarm.PointIdInfo.DbType, alarm.PointIdInfo.Id));
            var s = alarm.AlarmStates;
            Assert.Equal((1, 0, 2, 3u, "20240115", "12:34:56"), ((int)s.OperatorState, (int)s.DisabledState, s.ActualState, s.AlarmCount, s.Date, s.Time));
            Assert.Equal(5, alarm.PriorityId);
        }

        [Fact]
        public void BadOrShortLinesThrowOrGivePlaceholdersAndTheActionPicksTheMessages()
        {
            // Type and action are hex: "G" is no hex digit; "3" is a Delete.
            Assert.Throws<FormatException>(() => Parse("G", 2, 1, 0, 42, 1, 0, 2, 3, "20240115", "12:34:56", 5));
            // With only five fields the alarm cannot be filled in, and the parser returns the base
            // alarm and site-plan messages instead of throwing.
            Assert.Equal(new[] { typeof(AlarmEventMsg), typeof(SitePlanEventMsg) }, Array.ConvertAll(Parse(1, 2, 1, 0, 42), m => m.GetType()));
            Assert.IsType<AlarmRemoveAlarmWarningEventMsg>(Parse(1, 3, 1, 0, 42, 1, 0, 2, 3, "20240115", "12:34:56", 5)[0]);
            // Action 1 on an otherwise complete alarm line gives null, not an empty array.
            Assert.Null(Parse(1, 1, 1, 0, 42, 1, 0, 2, 3, "20240115", "12:34:56", 5));
        }

        [Fact]
        public void AreaStateReadsCounterAndModeAndAPrinterCommandCrossesTheDataContract()
        {
            // After the type and action, the fields are id 7, counter 3 and mode 1, read back in
            // that order.
            var area = (ApbAreaStateChangedEventMsg)Parse("21", 2, 7, 3, 1)[0];
            Assert.Equal((7, 3, 1), (area.Id, area.Counter, area.Mode));

            // Writing through the base EventMsg type and reading back as PrinterEventMsg shows the
            // printer message is a known type of that data contract.
            var serializer = new DataContractSerializer(typeof(EventMsg));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, Parse("D", 2, 42)[0]);
            stream.Position = 0;
            Assert.Equal(PrinterCommand.SET_PRN_ON, ((PrinterEventMsg)serializer.ReadObject(stream)).Command);
        }
    }
}
