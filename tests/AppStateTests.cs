/*
 * Checks the trial count that AppState.Load derives from the registry's FirstStart value and the
 * time passed in. It also checks that a missing FirstStart is written on the first load only.
 */
using System;
using Microsoft.Win32;
using Options;
using Xunit;

namespace PowerSwitch.Tests
{
    public class AppStateTests
    {
        private static readonly DateTime FirstStart = new DateTime(2026, 3, 1, 9, 0, 0);

        private static void StartOn(DateTime now, params string[] args)
        {
            TestEnvironment.Init();
            Registry.CurrentUser.CreateSubKey(AppState.RegistryKeyName).SetValue("FirstStart", FirstStart.ToString("o"));
            AppState.Load(args, now);
        }

        [Fact]
        public void TrialCountsTenDaysFromTheFirstStart()
        {
            StartOn(FirstStart, "/MIN");
            // Worked counts: 10 on the first day, 0 on the tenth with bool_2 still true, and
            // negative on the eleventh with bool_2 and bool_1 false. StartMinimized follows /MIN
            // on each load.
            Assert.Equal(10, AppState.int_1);
            Assert.True(AppState.bool_2);
            Assert.True(AppState.StartMinimized);

            StartOn(FirstStart.AddDays(10));
            Assert.Equal(0, AppState.int_1);
            Assert.True(AppState.bool_2);
            Assert.False(AppState.StartMinimized);

            StartOn(FirstStart.AddDays(11));
            Assert.True(AppState.int_1 < 0);
            Assert.False(AppState.bool_2);
            Assert.False(AppState.bool_1);
        }

        [Fact]
        public void FirstStartIsStoredOnce()
        {
            TestEnvironment.Init();
            Registry.CurrentUser.CreateSubKey(AppState.RegistryKeyName).DeleteValue("FirstStart", false);
            AppState.Load(new string[0], FirstStart.AddDays(3));
            AppState.Load(new string[0], FirstStart.AddDays(5));
            // The first load stores day 3 as FirstStart and the second, on day 5, keeps it, so 10
            // minus 2 leaves 8.
            Assert.Equal(8, AppState.int_1);
        }
    }
}
