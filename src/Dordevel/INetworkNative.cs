/*
 * DordevelPlugin inits and loads native ads at start; ShowNativeOn passes back the Action that
 * ShowNative returns.
 */
using System;
using UnityEngine.UI;

namespace Dordevel
{
    public interface INetworkNative
    {
        void OnInitNative();
        void LoadNative();
        bool IsSupported();
        void OnUpdateNative();
        bool IsNativeLoaded();
        Action ShowNative(Image icon, Text label);
    }
}
