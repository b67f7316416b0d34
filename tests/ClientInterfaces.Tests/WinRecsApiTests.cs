using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using Xunit;

namespace ClientInterfaces.Tests
{
    public class WinRecsApiTests
    {
        private static ICoreController Controller(long userId)
        {
            var user = Fake<IUser>.Create(f => f.On("UserID", a => userId));
            var detail = Fake<ICoreControlDetail>.Create(f => f.On("User", a => user));
            return Fake<ICoreController>.Create(f => f.On("CoreControlDetail", a => detail));
        }

        private static IModule Module(long userId, List<string> calls, IVerifyType result, IMessages messages = null) =>
            Fake<IModule>.Create(f => f
                .On("CoreController", a => Controller(userId))
                .On("Messages", a => messages)
                .On("PreVerify", a => { calls.Add("PreVerify"); return null; })
                .On("PostVerify", a => { calls.Add("PostVerify"); return null; })
                .On("Verify", a => { calls.Add("Verify/" + a.Length + (a.Length == 4 ? "/" + a[0] + "/" + a[3] : "")); return result; }));

        [Fact]
        public void VerifyRecordRunsTheModulesVerifyBetweenPreAndPostVerifyAndReturnsItsResult()
        {
            var calls = new List<string>();
            var verifyType = Fake<IVerifyType>.Create();
            var record = new WinRecsRecord(Module(1, calls, verifyType));

            var result = new WinRecsApi(Controller(1)).VerifyRecord(record);

            Assert.Same(verifyType, result.Result);
            Assert.Equal(new[] { "PreVerify", "Verify/2", "PostVerify" }, calls);
        }

        [Fact]
        public void BatchInterfaceUserVerifiesIntoTheModulesMessagesWithoutDisableClear()
        {
            var calls = new List<string>();
            var messages = Fake<IMessages>.Create(f => f.On("ToString", a => "module messages"));
            var record = new WinRecsRecord(Module(7, calls, Fake<IVerifyType>.Create(), messages));

            new WinRecsApi(Controller(7)).VerifyRecord(record);

            Assert.Contains(calls, c => c.StartsWith("Verify/4/") && c.EndsWith("/False"));
        }
    }
}
