/*
 * Message carrying the count of apps with a notification present, published by
 * UITelefono.UpdateNotifiche.
 */
using PubSubSystem;

public class PhoneNotificationChange : IMessage
{
    public int amount;
}
