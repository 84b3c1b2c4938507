namespace Vision.Client.Core.Enums
{
    /// <summary>
    /// The kinds of chat message.
    /// </summary>
    public enum ClientLogChatType
    {
        Normal,
        Whisper,
        Party,
        Guild
    }
}
