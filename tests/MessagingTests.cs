using System;
using BelteTroTypes;
using WPA30Messaging;
using Xunit;

namespace Tests
{
    public class MessagingTests
    {
        static MessageValidator Validator()
        {
            var validator = new MessageValidator();
            // The third argument marks data as critical. Only PortfolioID is critical here, and a
            // message without it fails.
            validator.AddToValidator(TMessageSubject.Portfolio, TMessageAction.Create,
                new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(int), true),
                new MessageValidator.Triplet(TMessageData.Name, typeof(string), false));
            return validator;
        }

        [Fact]
        public void MessageWithItsDataPassesValidation()
        {
            var m = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
            m.AddData(TMessageData.PortfolioID, 3);
            m.AddData(TMessageData.Name, "Growth");
            Assert.Equal(TMessageResponseCode.Success, Validator().Validate(m).Code);
        }

        [Fact]
        public void ValidationRefusesMissingCriticalDataWrongTypesAndUnknownPairs()
        {
            var missing = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
            missing.AddData(TMessageData.Name, "Growth");
            Assert.Equal(TMessageResponseCode.Error, Validator().Validate(missing).Code);

            var wrongType = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
            // The string "3" fails the int typing; it is not converted.
            wrongType.AddData(TMessageData.PortfolioID, "3");
            Assert.Equal(TMessageResponseCode.Error, Validator().Validate(wrongType).Code);

            // No validator is registered for Portfolio with Get, so such a message is refused even
            // though it carries no data.
            var unknown = new Message(TMessageSubject.Portfolio, TMessageAction.Get);
            Assert.Equal(TMessageResponseCode.Error, Validator().Validate(unknown).Code);
        }

        [Fact]
        public void ADifferentValidatorForTheSamePairIsRefused()
        {
            var validator = Validator();
            // Registering a different set for a pair that is already registered throws rather than
            // replacing the first set.
            Assert.Throws<Exception>(() => validator.AddToValidator(TMessageSubject.Portfolio, TMessageAction.Create,
                new MessageValidator.Triplet(TMessageData.PortfolioID, typeof(string), true)));
        }

        [Fact]
        public void MessageSurvivesSerialization()
        {
            var m = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
            m.AddData(TMessageData.PortfolioID, 7);
            var back = Message.DeserializeMessage(Message.SerializeMessage(m));
            Assert.Equal(TMessageAction.Create, back.Action);
            // The value comes back as 7, so the type as well as the number survives the round
            // trip.
            Assert.Equal(7, back.GetData(TMessageData.PortfolioID));
        }
    }
}
