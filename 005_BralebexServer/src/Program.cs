/*
 * Starts the server by awaiting APIServer.RunAsync with the command-line arguments.
 */
using Bralebex.Server.Network;

await APIServer.RunAsync(args);
