using System.Collections.Generic;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Types.Interaction;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class QuestionnaireTests
    {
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
            Assert.StartsWith("Invalid FOSQ Version Major", Assert.Throws<EncoreException>(() =>
                Serial.Read<FOSQDT>(Serial.Layout(Fosq(), "fosqSchemaVersionMajor", 2))).Message);
            Assert.StartsWith("Invalid Short Fosq version Major", Assert.Throws<EncoreException>(() =>
                Serial.Read<ShortFOSQDT>(Serial.Layout(ShortFosq(), "sFosqSchemaVersionMajor", 2))).Message);
            Assert.StartsWith("Invalid ESS Version Major", Assert.Throws<EncoreException>(() =>
                Serial.Read<ESSDT>(Serial.Layout(Ess(), "essSchemaVersionMajor", 2))).Message);
            Assert.Equal("Invalid Schema Version, 2.0", Assert.Throws<EncoreException>(() =>
                Serial.Read<FOSQQuestionDT>(Serial.Layout(new FOSQQuestionDT(), "schemaVersionMajor", 2))).Message);
            Assert.Equal("Invalid Schema Version, 2.0", Assert.Throws<EncoreException>(() =>
                Serial.Read<ShortFOSQQuestionDT>(Serial.Layout(new ShortFOSQQuestionDT(), "schemaVersionMajor", 2))).Message);
            Assert.Equal("Invalid Schema Version, 2.0", Assert.Throws<EncoreException>(() =>
                Serial.Read<ESSQuestionDT>(Serial.Layout(new ESSQuestionDT(), "schemaVersionMajor", 2))).Message);
        }
    }
}
