namespace SolraDex.TsBus
{
    /// <summary>
    /// Builds the head of a message to the enterprise bus
    /// </summary>
    public interface IHeadMessageBuilder
    {
        void SetMessage(string user, string applCaller);

        MessageHead Head { get; }
    }

    /// <summary>
    /// Marks the body of a message sent to the enterprise bus
    /// </summary>
    public interface IMessageBody
    {
    }

    /// <summary>
    /// Marks the outcome that the enterprise bus answers to a message
    /// </summary>
    public interface IMessageOutcome
    {
    }
}
