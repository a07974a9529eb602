/*
 * Hub authorization handler that writes a line to the console and marks its own requirement as met
 * for every hub invocation, without looking at the user or the call.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.Requirements;

public class LoginRequirement : AuthorizationHandler<LoginRequirement, HubInvocationContext>, IAuthorizationRequirement
{
    protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, LoginRequirement requirement, HubInvocationContext resource)
    {
        Console.WriteLine("LoginRequirement");
        context.Succeed(requirement);
        return Task.CompletedTask;
    }
}
