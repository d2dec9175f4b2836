/*
 * Create hands back whatever GetInstance returns instead of constructing a new message.
 */
using System;
using PubSubSystem;

[Serializable]
public class SelectSkillPubSubMessage : PubSubSingletonMessage<SelectSkillPubSubMessage>
{
    public static SelectSkillPubSubMessage Create()
    {
        return GetInstance();
    }
}
