/*
 * How much a tool can change on the machine, from read-only (Safe) to High.
 */
namespace PCRevamp.Models;

public enum RiskLevel
{
    Safe,
    Low,
    Medium,
    High
}
