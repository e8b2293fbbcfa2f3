/*
 * Quest-accept outcomes: Success is 0, and each failure reason has its own value from 1 to 6.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestAcceptStatus
    {

        Success = 0,

        BadInput = 1,

        InternalError = 2,

        NotAuthorized = 3,

        Timeout = 4,

        QuestNoLongerAvailable = 5,

        QuestNotStarted = 6,

    }
}
