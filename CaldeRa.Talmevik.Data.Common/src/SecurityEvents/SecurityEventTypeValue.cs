/*
 * No explicit numbers are given, so values follow declaration order: Unknown is 0 and
 * AccessRequested is 6. Inserting a member would shift the later values.
 */
namespace CaldeRa.Talmevik.Data.Common.SecurityEvents
{
    public enum SecurityEventTypeValue
    {
        Unknown, 
        UserCreated, 
        UserEdited, 
        RoleCreated, 
        RoleEdited, 
        RoleDeleted,
        AccessRequested
    }
}
