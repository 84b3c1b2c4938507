/*
 * Declares a callback signature that takes a chat log type, a message, a sender and a self flag.
 */
namespace Vision.Client.Services
{
    public delegate void ChatSubscriberAction(Core.Enums.ClientLogChatType type, string message, string sender, bool self);
}
