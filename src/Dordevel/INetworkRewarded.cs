/*
 * DordevelPlugin hands its completed and closed handlers over once, through OnInitRewarded, before
 * loading.
 */
using System;

namespace Dordevel
{
    public interface INetworkRewarded
    {
        void OnInitRewarded(Action onComplete, Action onClose);
        void OnBeginLoadRewarded();
        bool IsRewardedReady();
        void ShowRewarded();
        bool IsRewardedEnabled();
    }
}
