/*
 * Checks the three questionnaire containers, each holding a list of numbered answers, through the
 * Serial helper. The tests cover a combined round trip, reading older base layouts that lack the
 * section version key, and rejecting unknown section and question versions.
 */
using System.Collections.Generic;
using Encore.EDI.DataContainers.Types.Interaction;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class QuestionnaireTests
    {
        /// <summary>
        /// Each builder holds a single question with its own number and answer, so the round trip
        /// would catch values swapped between questionnaires.
        /// </summary>
        private static FOSQDT Fosq()
        {
            return new FOSQDT { Questions = new List<FOSQQuestionDT> { new FOSQQuestionDT { QuestionNumber = 1, Answer = 3 } } };
        }

        private static ShortFOSQDT ShortFosq()
        {
            return new ShortFOSQDT { Questions = new List<ShortFOSQQuestionDT> { new ShortFOSQQuestionDT { QuestionNumber = 2, Answer = 4 } } };
        }

        private static ESSDT Ess()
        {
            return new ESSDT { Questions = new List<ESSQuestionDT> { new ESSQuestionDT { QuestionNumber = 8, Answer = 1 } } };
        }

        [Fact]
        public void QuestionnairesRoundTrip()
        {
            // Passed as object[], so each questionnaire must keep its runtime type through the
            // formatter; Assert.Single also checks the list comes back with exactly one question.
            object[] read = Serial.RoundTrip(new object[] { Fosq(), ShortFosq(), Ess() });

            FOSQQuestionDT fosq = Assert.Single(((FOSQDT)read[0]).Questions);
            Assert.Equal(1, fosq.QuestionNumber);
            Assert.Equal(3, fosq.Answer);
            ShortFOSQQuestionDT shortFosq = Assert.Single(((ShortFOSQDT)read[1]).Questions);
            Assert.Equal(2, shortFosq.QuestionNumber);
            Assert.Equal(4, shortFosq.Answer);
            ESSQuestionDT ess = Assert.Single(((ESSDT)read[2]).Questions);
            Assert.Equal(8, ess.QuestionNumber);
            Assert.Equal(1, ess.Answer);
        }

        [Fact]
        public void OlderBaseVersionsHaveNoSectionVersion()
        {
            // At base major 2 each section version key is removed and the questions must still
            // read; the key name differs per questionnaire, such as sFosqSchemaVersionMajor.
            FOSQDT fosq = Serial.Read<FOSQDT>(Serial.Layout(Fosq(), "schemaVersionMajor", 2, "fosqSchemaVersionMajor", null));
            ShortFOSQDT shortFosq = Serial.Read<ShortFOSQDT>(Serial.Layout(ShortFosq(), "schemaVersionMajor", 2, "sFosqSchemaVersionMajor", null));
            ESSDT ess = Serial.Read<ESSDT>(Serial.Layout(Ess(), "schemaVersionMajor", 2, "essSchemaVersionMajor", null));

            Assert.Equal(3, Assert.Single(fosq.Questions).Answer);
            Assert.Equal(4, Assert.Single(shortFosq.Questions).Answer);
            Assert.Equal(1, Assert.Single(ess.Questions).Answer);
        }

        [Fact]
        public void UnknownSectionAndQuestionVersionsAreRejected()
        {
            // Section messages are matched by prefix and differ in wording and case per
            // questionnaire, while each question container gives the full base-version message.
            Assert.StartsWith("Invalid FOSQ Version Major", Serial.Rejected<FOSQDT>(Fosq(), "fosqSchemaVersionMajor", 2));
            Assert.StartsWith("Invalid Short Fosq version Major", Serial.Rejected<ShortFOSQDT>(ShortFosq(), "sFosqSchemaVersionMajor", 2));
            Assert.StartsWith("Invalid ESS Version Major", Serial.Rejected<ESSDT>(Ess(), "essSchemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<FOSQQuestionDT>(new FOSQQuestionDT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<ShortFOSQQuestionDT>(new ShortFOSQQuestionDT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<ESSQuestionDT>(new ESSQuestionDT(), "schemaVersionMajor", 2));
        }
    }
}
