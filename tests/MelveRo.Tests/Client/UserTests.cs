/*
 * Exercises staff accounts against the live server shared by the "Server" collection. Each test
 * makes its own account through NewUserAsync on the shared client and then checks what the server
 * kept, either by reading the account back with RetrieveAsync or by trying sign-ins through
 * LogsInAsync. The accounts and the session come from Till helpers (Till.Http, Till.SessionAsync,
 * Till.Unique), so these tests need that server state and the seeded session to be in place first.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// Staff accounts: made, signed in with, passcode changed and reset, roles given, put out of
    /// use and back. Sign-ins of the new users go through their own connection, so the shared one
    /// stays the seeded user's.
    /// </summary>
    [Collection("Server")]
    public class UserTests
    {
        /// <summary>
        /// Each sign-in uses a throwaway HttpClient aimed at the shared base address. The property
        /// pattern is false for a null result as well as for an unauthenticated one, so both count
        /// as a failed sign-in.
        /// </summary>
        private static async Task<bool> LogsInAsync(ApplicationUser user, string passcode)
        {
            using var own = new HttpClient { BaseAddress = Till.Http.BaseAddress };
            return await new ApplicationUserApiRepository(own).LoginAsync(user.Name, passcode) is { IsAuthenticated: true };
        }

        /// <summary>
        /// Saves a new account on the shared client for the current session's location, with the
        /// session's host user as its associated user. If Status is false, the test fails and the
        /// server's Response text is shown as the message. It returns the local instance, which the
        /// callers expect to carry the saved ID.
        /// </summary>
        private static async Task<ApplicationUser> NewUserAsync(string passcode)
        {
            var session = await Till.SessionAsync();
            var user = new ApplicationUser(Till.Unique("Ann"), "ann@example.com", "Bello", session.HostUser.ID);
            var saved = await new ApplicationUserApiRepository(Till.Http).SaveAsync(user, passcode, [session.Location.ID]);
            Assert.True(saved.Status, saved.Response);
            return user;
        }

        [Fact]
        public async Task ANewUserLogsInChangesItsPasscodeAndHasItReset()
        {
            var users = new ApplicationUserApiRepository(Till.Http);
            var user = await NewUserAsync("1111");

            // Saving is expected to register this same instance, not a copy, in the static AllById
            // cache under its ID.
            Assert.Same(user, ApplicationUserApiRepository.AllById[user.ID]);
            Assert.True(await LogsInAsync(user, "1111"));
            // A second account with this first name, an empty email and no locations must be
            // refused.
            Assert.False((await users.SaveAsync(new ApplicationUser(user.FirstName, "", "Bello", user.AssociatedUser), "9999", [])).Status);
            // A change that gives the wrong current passcode must be refused.
            Assert.False((await users.ChangePassCodeAsync(user, "0000", "2222")).Status);

            Assert.True((await users.ChangePassCodeAsync(user, "1111", "2222")).Status);
            // One tuple compares both outcomes: the old passcode now fails and the new one works.
            Assert.Equal((false, true), (await LogsInAsync(user, "1111"), await LogsInAsync(user, "2222")));

            var reset = await users.ResetPassCodeAsync(user);

            Assert.True(reset.Status);
            // The reset hands back the new passcode in Response, and it must be exactly 8
            // characters long.
            Assert.Equal(8, reset.Response.Length);
            Assert.Equal((false, true), (await LogsInAsync(user, "2222"), await LogsInAsync(user, reset.Response)));
        }

        [Fact]
        public async Task RolesDetailsAndInactivationAreKeptByTheServer()
        {
            var users = new ApplicationUserApiRepository(Till.Http);
            var user = await NewUserAsync("1111");

            Assert.True((await users.ChangeRolesAsync(user, ["Sales", "Cashier"])).Status);
            Assert.Equal(["Sales", "Cashier"], (await users.RetrieveAsync(user.ID))!.Roles);
            Assert.True((await users.ChangeRolesAsync(user, ["Admin", "Sales"])).Status);
            Assert.Equal(["Admin", "Sales"], (await users.RetrieveAsync(user.ID))!.Roles);

            // The DTO round trip gives a separate object to edit, so `user` stays as the
            // before-image that UpdateAsync takes as its second argument.
            var changed = ApplicationUserApiRepository.MapFromDto(ApplicationUserApiRepository.MapToDto(user));
            changed.Phone = "0800 555";
            Assert.True((await users.UpdateAsync(changed, user, [.. user.LocationIDs])).Status);
            Assert.Equal("0800 555", (await users.RetrieveAsync(user.ID))!.Phone);
            // After the update, the cache must hold the edited instance in place of the old one.
            Assert.Same(changed, ApplicationUserApiRepository.AllById[user.ID]);

            // An inactive account cannot sign in. Activating it again restores sign-in with the
            // same passcode, so inactivation keeps the passcode.
            Assert.True((await users.InActivateAsync(changed)).Status);
            Assert.False(await LogsInAsync(changed, "1111"));
            Assert.True((await users.ActivateAsync(changed)).Status);
            Assert.True(await LogsInAsync(changed, "1111"));
        }
    }
}
