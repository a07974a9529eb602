/*
 * Distinguishes a license certificate from a machine certificate.
 */
namespace Bralebex.Server.Licensing;

internal enum BralebexLicenseCertificateKind
{
    License,
    Machine
}
