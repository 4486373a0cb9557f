/*
 * Which platform SDK build the game runs under, and the device type used for push.
 */
using UnityEngine;

public enum Platform_SDK_Type
{
	PLATFORM_APPS = 0,
	PLATFORM_ANDROID_HJ = 1,
	PLATFORM_IOS_HJ = 2,
	PLATFORM_IOS_WELTEVEL_APPSTORE = 3,
	PLATFORM_ANDROID_TW_GOOGLE = 5,
	PLATFORM_IOS_TW_APPSTORE = 6,
	PLATFORM_IOS_RENSHEN_APPSTORE = 7,
}

public enum PushPlatformType
{
	IOS = 1,
	Android = 2,
}
