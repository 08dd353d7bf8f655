/*
 * Checks the reminder, reminder-link and note containers through the Serial helper. The tests
 * cover a combined round trip, values beyond the Int16 range, the defaults used when a 1.0 layout
 * is read, version rejection, and the fields each Equals compares.
 */
using System;
using Encore.EDI.DataContainers.Types.Reminder;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class ReminderTests
    {
        [Fact]
        public void RemindersAndNotesRoundTrip()
        {
            var records = new object[]
            {
                new ReminderDT(EDIDataSourceType.EncorePro18) { ReminderText = "Call", Deleted = true, Duration = 3 },
                new ReminderInteractionDT { ReminderGuid = Guid.NewGuid(), InteractionGuid = Guid.NewGuid() },
                new NoteDT { NoteType = 2, NoteText = "Seen", NoteGuid = Guid.NewGuid() }
            };

            object[] read = Serial.RoundTrip(records);

            var reminder = (ReminderDT)read[0];
            Assert.Equal(EDIDataSourceType.EncorePro18, reminder.EDIDataSource);
            Assert.Equal("Call", reminder.ReminderText);
            Assert.True(reminder.Deleted);
            Assert.Equal(3, reminder.Duration);
            // These two are compared by Equals against the serialized objects, since their GUIDs
            // are new on every run.
            Assert.True(((ReminderInteractionDT)records[1]).Equals((ReminderInteractionDT)read[1]));
            Assert.True(((NoteDT)records[2]).Equals((NoteDT)read[2]));
        }

        [Fact]
        public void ReminderDurationAndIncrementPast32767RoundTrip()
        {
            // 40000 and -40000 both lie outside the 16-bit integer range, so this checks Duration
            // and Increment come back without narrowing.
            ReminderDT read = Serial.RoundTrip(new ReminderDT { Duration = 40000, Increment = -40000 });

            Assert.Equal(40000, read.Duration);
            Assert.Equal(-40000, read.Increment);
        }

        [Fact]
        public void ReminderOneZeroComesFromEncorePro18()
        {
            // A base major 1 layout with ediDataSource, duration, increment, createdByGuid and
            // deleted all removed. Reading it must set EDIDataSource to EncorePro18 and leave
            // Duration at 0, while ReminderText still reads.
            var info = Serial.Layout(new ReminderDT { ReminderText = "Call", Duration = 3 },
                "schemaVersionMajor", 1, "ediDataSource", null, "duration", null, "increment", null,
                "createdByGuid", null, "deleted", null);

            ReminderDT read = Serial.Read<ReminderDT>(info);

            Assert.Equal(EDIDataSourceType.EncorePro18, read.EDIDataSource);
            Assert.Equal("Call", read.ReminderText);
            Assert.Equal(0, read.Duration);
        }

        [Fact]
        public void RemindersAndNotesRejectUnknownMajors()
        {
            // ReminderDT is only rejected from major 3 upward, while the other two already reject
            // major 2.
            Assert.Equal("Invalid Schema Version, 3.0", Serial.Rejected<ReminderDT>(new ReminderDT(), "schemaVersionMajor", 3));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<ReminderInteractionDT>(new ReminderInteractionDT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<NoteDT>(new NoteDT(), "schemaVersionMajor", 2));
        }

        [Fact]
        public void ReminderInteractionEqualsComparesAllThreeGuids()
        {
            // CreatedBy counts toward equality: each false case below leaves exactly one of the
            // three GUIDs at Guid.Empty.
            var a = new ReminderInteractionDT { ReminderGuid = Guid.NewGuid(), InteractionGuid = Guid.NewGuid(), CreatedBy = Guid.NewGuid() };

            Assert.True(a.Equals(new ReminderInteractionDT { ReminderGuid = a.ReminderGuid, InteractionGuid = a.InteractionGuid, CreatedBy = a.CreatedBy }));
            Assert.False(a.Equals(new ReminderInteractionDT { ReminderGuid = a.ReminderGuid, InteractionGuid = a.InteractionGuid }));
            Assert.False(a.Equals(new ReminderInteractionDT { ReminderGuid = a.ReminderGuid, CreatedBy = a.CreatedBy }));
            Assert.False(a.Equals(new ReminderInteractionDT { InteractionGuid = a.InteractionGuid, CreatedBy = a.CreatedBy }));
        }

        [Fact]
        public void NoteEqualsComparesEveryField()
        {
            // A factory, so each call gives an equal but separate note, and each check below
            // changes one field on a fresh copy.
            Func<NoteDT> note = () => new NoteDT
            {
                NoteType = 1, ToUserGuid = Guid.Empty, NoteText = "Seen",
                DateCreated = new DateTime(2020, 1, 2), EntityID = "E1"
            };
            var other = note();

            Assert.True(note().Equals(other));
            // The factory leaves NoteGuid empty, so giving the copy a new one must break equality.
            other.NoteGuid = Guid.NewGuid();
            Assert.False(note().Equals(other));
            other = note();
            // A null text compared against "Seen" must give false without throwing.
            other.NoteText = null;
            Assert.False(note().Equals(other));
            other = note();
            other.EntityID = "E2";
            Assert.False(note().Equals(other));
        }
    }
}
