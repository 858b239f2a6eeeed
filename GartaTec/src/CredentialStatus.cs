/// <summary>
/// Credential Status
/// </summary>
public enum CredentialStatus
{
    /// <summary>
    /// Numeric values are fixed and may be stored or exchanged, so keep them unchanged.
    /// </summary>
    ISSUING = 0,
    ISSUE_INITIATED = 1,
    ISSUED = 2,
    REVOKING = 3,
    REVOKED = 4
}
