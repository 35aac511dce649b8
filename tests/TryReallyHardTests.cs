/*
 * Checks that both ToRun overloads retry until success, the Action overload stops silently after
 * the try count, and the Func overload rethrows.
 */
using System;
using RGBSyncStudio.Helper;
using Xunit;

public class TryReallyHardTests
{
    [Fact]
    public void ActionIsRetriedUntilItSucceeds()
    {
        var calls = 0;
        // Calls 1 and 2 throw, and call 3 succeeds within the limit of 5.
        TryReallyHard.ToRun(() => { if (++calls < 3) throw new Exception(); }, 5, 0);
        Assert.Equal(3, calls);
    }

    [Fact]
    public void FuncIsRetriedUntilItReturns()
    {
        var calls = 0;
        Assert.Equal(42, TryReallyHard.ToRun(() => ++calls < 3 ? throw new Exception() : 42, 5, 0));
        Assert.Equal(3, calls);
    }

    [Fact]
    public void ActionRunsTryTimesAtMostAndSwallowsFailures()
    {
        var calls = 0;
        TryReallyHard.ToRun(() => { calls++; throw new Exception(); }, 4, 0);
        Assert.Equal(4, calls);
        // A try count of 0 never runs the Action, so calls stays 4.
        TryReallyHard.ToRun(() => { calls++; }, 0, 0);
        Assert.Equal(4, calls);
    }

    [Fact]
    public void FuncRethrowsTheLastTrysExceptionAndTriesAtLeastOnce()
    {
        var calls = 0;
        // Each message is the call number, showing which try's exception escaped, and 0 tries
        // still ran once.
        Func<int> failing = () => throw new Exception((++calls).ToString());
        Assert.Equal("4", Assert.Throws<Exception>(() => TryReallyHard.ToRun(failing, 4, 0)).Message);
        Assert.Equal("5", Assert.Throws<Exception>(() => TryReallyHard.ToRun(failing, 0, 0)).Message);
    }
}
