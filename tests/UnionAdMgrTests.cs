/*
 * Checks that a Lua ad-manager handler only receives ad-service answers when UpdateCheck runs,
 * even though the answers arrive on other threads and are queued. Each theory row runs load, show
 * and dispose through one manager type and checks the collected codes and the ready flag.
 */
using System.Threading;
using Xunit;

public class UnionAdMgrTests : LuaTest
{
    // The ad service answers on other threads; its answers wait on the queue for UpdateCheck.
    object[] RunWhenQueued(int answers, string chunk)
    {
        // Waits until at least the given number of answers are queued, not exactly that many, and
        // fails the test after 5000 ms.
        Assert.True(SpinWait.SpinUntil(() => UnionAdMgr.unionQueue.Count >= answers, 5000));
        return lua.DoString(chunk);
    }

    [Theory]
    [InlineData("UnionAdMgr", "RewardAdID", "unionRewardAdHandler", "UnionRewardAdHandler", "RewardAd", "RewardADReady", "RewardAds", "-1 0 1 2 3")]
    [InlineData("UnionAdMgr_IOS", "FullScreenVideoID", "unionFullScreenHandler", "UnionFullScreenHandler", "FullScreenVideoAd", "FullScreeVideoReady", "FullScreenVideoAd", "-1 0 1 3")]
    public void HandlerGetsTheServiceAnswersThroughUpdateCheck(string m, string id, string ev, string h, string ad, string ready, string dispose, string codes)
    {
        lua.DoString($@"codes = {{}}
            mgr = {m}.New()
            mgr.{ev} = mgr.{ev} + {m}.{h}(function(code, msg) codes[#codes + 1] = ('%d'):format(code) end)
            mgr.{id} = ''
            mgr:Load{ad}()");
        // An answer is already queued, but UpdateCheck has not run, so the handler has recorded
        // nothing yet.
        Assert.Equal(0.0, RunWhenQueued(1, "return #codes")[0]);
        RunWhenQueued(1, $"{m}.UpdateCheck() mgr.{id} = 'slot' mgr:Load{ad}()");
        RunWhenQueued(1, $"{m}.UpdateCheck() ready = mgr:{ready}() mgr:Show{ad}()");
        // The two earlier UpdateCheck calls each delivered one code, so the rest are awaited here:
        // for "-1 0 1 2 3" that is 5 - 2 = 3.
        var r = RunWhenQueued(codes.Split(' ').Length - 2, $"{m}.UpdateCheck() mgr:Dispose{dispose}() return table.concat(codes, ' '), ready, mgr:{ready}()");
        // ready was read after loading with a non-empty slot, and it must turn false after the
        // dispose call.
        Assert.Equal(new object[] { codes, true, false }, r);
    }
}
