/*
 * Hands one native pointer, L, to a long run of wrapper classes by calling each class's static
 * Register method in turn, in exactly the order written. LuaBinder keeps no state and returns
 * nothing, so all of its work is this sequence of calls, and what each registration sets up lies
 * in the wrapper classes themselves. There is no try/catch here. An exception from any Register
 * call leaves Bind at that point, and every wrapper listed after it is skipped.
 */
using System;

/// <summary>
/// Static and stateless, so Bind is called without creating an instance and nothing is kept between
/// calls.
/// </summary>
public static class LuaBinder {
	/// <summary>
	/// Passes L through unchanged to every call below. Bind does not compare it with IntPtr.Zero,
	/// so each Register gets whatever value the caller supplied. Calling Bind a second time runs
	/// every Register again, and nothing here guards against repeats.
	/// </summary>
	public static void Bind(IntPtr L) {
		// objectWrap and ObjectWrap differ only in the case of the first letter. C# treats them as
		// two distinct classes, so both calls run one after the other.
		objectWrap.Register(L);
		ObjectWrap.Register(L);
		TypeWrap.Register(L);
		IEnumeratorWrap.Register(L);
		EnumWrap.Register(L);
		StringWrap.Register(L);
		MsgPacketWrap.Register(L);
		FileWrap.Register(L);
		XmlNodeListWrap.Register(L);
		AnimatorWrap.Register(L);
		RigidbodyWrap.Register(L);
		CheapFingerWrap.Register(L);
		DateTimeWrap.Register(L);
		NavMeshAgentWrap.Register(L);
		ScrollRectWrap.Register(L);
		TransformWrap.Register(L);
		InputFieldWrap.Register(L);
		EffectObjectWrap.Register(L);
		MaterialWrap.Register(L);
		CheapTouchWrap.Register(L);
		RendererWrap.Register(L);
		PointerEventDataWrap.Register(L);
		AnimationWrap.Register(L);
		RenderTextureWrap.Register(L);
		CameraWrap.Register(L);
		TextWrap.Register(L);
		ResourcesWrap.Register(L);
		GraphicWrap.Register(L);
		LightWrap.Register(L);
		Texture2DWrap.Register(L);
		TextureFormatWrap.Register(L);
		CollisionDetectionMode2DWrap.Register(L);
		RawImageWrap.Register(L);
		ImageWrap.Register(L);
		BundleLoaderManagerWrap.Register(L);
		SpriteRootWrap.Register(L);
		ObjectUtilWrap.Register(L);
		HyperTextWrap.Register(L);
		InputWrap.Register(L);
		RandomWrap.Register(L);
		// From here the list runs mostly in alphabetical order of class name, unlike the forty
		// calls above it. Either way the position is only the order in which the calls run, so
		// moving a line changes which registration happens first.
		ActionStepProxyWrap.Register(L);
		ActionStepWrap.Register(L);
		ActionUnitWrap.Register(L);
		AnimatorCullingModeWrap.Register(L);
		AnimatorOverrideControllerWrap.Register(L);
		AnimatorStateInfoWrap.Register(L);
		AnimatorTriggerWrap.Register(L);
		AnimatorUtilWrap.Register(L);
		AnnouncementDataWrap.Register(L);
		AnnouncementGetterWrap.Register(L);
		ApplicationWrap.Register(L);
		AreaColliderWrap.Register(L);
		ArtToolLogicApiWrap.Register(L);
		AssetManagerWrap.Register(L);
		AssetsUpdateCheckWrap.Register(L);
		AssetsUpdaterWrap.Register(L);
		AudioProxyWrap.Register(L);
		BaseLuaWrap.Register(L);
		BaseMeshEffectWrap.Register(L);
		BaseRaycasterWrap.Register(L);
		BattleCameraSystemWrap.Register(L);
		BehaviourWrap.Register(L);
		BitOperatorWrap.Register(L);
		BlinkEffectWrap.Register(L);
		BloomGUIWrap.Register(L);
		BlurDepthProxyWrap.Register(L);
		BodyWrap.Register(L);
		BoneRotationPatherAdjusterWrap.Register(L);
		BoxColliderWrap.Register(L);
		ButtonAnimationWrap.Register(L);
		ButtonWrap.Register(L);
		CameraAnimManagerWrap.Register(L);
		CameraProxyWrap.Register(L);
		CameraSortingLayerWrap.Register(L);
		CameraUtilWrap.Register(L);
		CameraWaveEffectWrap.Register(L);
		CameraZoneLimitWrap.Register(L);
		CanvasGroupWrap.Register(L);
		CanvasRendererWrap.Register(L);
		CanvasScalerWrap.Register(L);
		CanvasWrap.Register(L);
		CapsuleColliderWrap.Register(L);
		CdTimeBaseWrap.Register(L);
		CGProxyWrap.Register(L);
		CharacterHudWrap.Register(L);
		ChatInputWrap.Register(L);
		CheaperPoolManagerWrap.Register(L);
		CheckUserMoveVideoWrap.Register(L);
		CloseUpRealTimeSettingWrap.Register(L);
		ColliderWrap.Register(L);
		CommonPaletteWrap.Register(L);
		ComponentWrap.Register(L);
		ContentSizeFitterFitModeWrap.Register(L);
		ContentSizeFitterWrap.Register(L);
		CustomNavMeshAgentWrap.Register(L);
		CustomNavMeshHitWrap.Register(L);
		CutImageWrap.Register(L);
		DebuggerWrap.Register(L);
		DebugUploadWrap.Register(L);
		DeviceOrientationWrap.Register(L);
		DirectorPlayerWrap.Register(L);
		DOTweenComponentWrap.Register(L);
		DropdownValueChangedWrap.Register(L);
		DropdownWrap.Register(L);
		DynamicBoneWrap.Register(L);
		EnvironmentParticleWrap.Register(L);
		FiveSealPointTriggerWrap.Register(L);
		FogToolWrap.Register(L);
		FPSCounterWrap.Register(L);
		// WeltevelLiveManagerWrap sits outside the alphabetical run, between the F and G entries.
		// Its position decides only when it runs relative to its neighbours.
		WeltevelLiveManagerWrap.Register(L);
		GameComponentClickWrap.Register(L);
		GameMainWrap.Register(L);
		GameObjectUtilWrap.Register(L);
		GameObjectWrap.Register(L);
		GameUpdateViewWrap.Register(L);
		GATACustomUtilsWrap.Register(L);
		GlobalWrap.Register(L);
		GraphicRaycasterWrap.Register(L);
		GridLayoutGroupWrap.Register(L);
		HitEffectTypeWrap.Register(L);
		HorizontalLayoutGroupWrap.Register(L);
		HorizontalOrVerticalLayoutGroupWrap.Register(L);
		HudContainerWrap.Register(L);
		HudItemWrap.Register(L);
		HyperTextLinkEventWrap.Register(L);
		ILayoutControllerWrap.Register(L);
		ILayoutElementWrap.Register(L);
		ILayoutGroupWrap.Register(L);
		ImageNullWrap.Register(L);
		ImageSetLoadManagerWrap.Register(L);
		InputFieldEventWrap.Register(L);
		InputFieldLineTypeWrap.Register(L);
		InputFieldNoSpaceWrap.Register(L);
		InputUtilWrap.Register(L);
		// iooWrap starts with a lower-case letter, like objectWrap, and falls between
		// InputUtilWrap and KeyCodeWrap by case-insensitive order.
		iooWrap.Register(L);
		KeyCodeWrap.Register(L);
		LayoutElementWrap.Register(L);
		LayoutGroupWrap.Register(L);
		LineRendererWrap.Register(L);
		LinkSettingsWrap.Register(L);
		LocationControlWrap.Register(L);
		LongPressItemScriptWrap.Register(L);
		LuaHelperWrap.Register(L);
		LuaProtocolWrap.Register(L);
		MaskableGraphicWrap.Register(L);
		MaskWrap.Register(L);
		MeshColliderWrap.Register(L);
		MeshRendererWrap.Register(L);
		ModelPropertyWrap.Register(L);
		ModelRotateEventWrap.Register(L);
		ModelRotateWrap.Register(L);
		MonoBehaviourWrap.Register(L);
		MoveEffectWrap.Register(L);
		NavMeshObstacleWrap.Register(L);
		NavMeshPathStatusWrap.Register(L);
		NavMeshPathWrap.Register(L);
		NetManagerWrap.Register(L);
		NetParamWrap.Register(L);
		NetworkReachabilityWrap.Register(L);
		ObjectHelperWrap.Register(L);
		ObstacleAvoidanceTypeWrap.Register(L);
		OctetsStreamWrap.Register(L);
		OctetsWrap.Register(L);
		OutlineWrap.Register(L);
		PageCurlControllerWrap.Register(L);
		ParticleDataWrap.Register(L);
		ParticleSizeControlWrap.Register(L);
		ParticleSystemRendererWrap.Register(L);
		ParticleSystemScalingModeWrap.Register(L);
		ParticleSystemShapeModuleWrap.Register(L);
		ParticleSystemWrap.Register(L);
		PetDrawLineWrap.Register(L);
		PhotoControlWrap.Register(L);
		PhotoHeaderControlWrap.Register(L);
		PlatformAdapterWrap.Register(L);
		PlatformManagerWrap.Register(L);
		PlayerPrefsWrap.Register(L);
		PoetryWrap.Register(L);
		ProfilerDebuggerWrap.Register(L);
		PropsItemWrap.Register(L);
		PushControlWrap.Register(L);
		RectOffsetWrap.Register(L);
		RectTransformUtilityWrap.Register(L);
		RectTransformWrap.Register(L);
		RectWrap.Register(L);
		RenderSettingsWrap.Register(L);
		ResolutionWrap.Register(L);
		ResourcesCfgLoaderWrap.Register(L);
		ResourcesProxyWrap.Register(L);
		RideTurnEffectWrap.Register(L);
		RT_AssistWrap.Register(L);
		SceneColliderWrap.Register(L);
		SceneLoaderProxyWrap.Register(L);
		SceneManagerWrap.Register(L);
		SceneStaticPointWrap.Register(L);
		SceneViewObjectWrap.Register(L);
		ScollViewCombineWrap.Register(L);
		ScollViewSliderEventWrap.Register(L);
		ScrambleModeWrap.Register(L);
		ScreenOrientationWrap.Register(L);
		ScreenWrap.Register(L);
		ScrollbarWrap.Register(L);
		SelectableTransitionWrap.Register(L);
		SelectableWrap.Register(L);
		SeparaterDownloaderWrap.Register(L);
		ServerlistGetterWrap.Register(L);
		ShaderWrap.Register(L);
		ShadowCameraWrap.Register(L);
		ShadowWrap.Register(L);
		ShareProxyWrap.Register(L);
		ShareSDKApiWrap.Register(L);
		ShortcutExtensions46Wrap.Register(L);
		SignFlagWrap.Register(L);
		SimpleGradientWrap.Register(L);
		SkinnedMeshRendererWrap.Register(L);
		SliderOnValueChangedWrap.Register(L);
		SliderWrap.Register(L);
		SpeakScriptWrap.Register(L);
		SpriteWrap.Register(L);
		StepDetectProxyWrap.Register(L);
		StepEventBaseWrap.Register(L);
		StepEvent_EffectWrap.Register(L);
		StepEvent_EmissionWrap.Register(L);
		StepEvent_MoveWrap.Register(L);
		SubmitInputFieldWrap.Register(L);
		SystemInfoProxyWrap.Register(L);
		SystemInfoWrap.Register(L);
		SystemQualityProxyWrap.Register(L);
		SystemSecurityProxyWrap.Register(L);
		TaskChapterEffectWrap.Register(L);
		TextAnchorWrap.Register(L);
		TextAssetWrap.Register(L);
		TextureWrap.Register(L);
		ThreadPriorityWrap.Register(L);
		TimeWrap.Register(L);
		ToggleGroupEventWrap.Register(L);
		ToggleOnValueChangedWrap.Register(L);
		ToggleWrap.Register(L);
		TouchScreenWrap.Register(L);
		TrailControlWrap.Register(L);
		TrailRendererWrap.Register(L);
		TransparentSceneWrap.Register(L);
		TransporTriggerWrap.Register(L);
		TweenerWrap.Register(L);
		TweenExtensionsWrap.Register(L);
		TweenWrap.Register(L);
		UIAnimationEventProxyWrap.Register(L);
		UIBehaviourWrap.Register(L);
		UIBgProxyWrap.Register(L);
		UIBlurGradientWrap.Register(L);
		UICameraSimpleShakeWrap.Register(L);
		UIComponentScriptWrap.Register(L);
		UIDialogBgTypeWrap.Register(L);
		UIDialogConfigWrap.Register(L);
		UIDialogLayerTypeWrap.Register(L);
		UIDropdownEventProxyWrap.Register(L);
		UIEventProxyBaseWrap.Register(L);
		UIFlyintoWrap.Register(L);
		UIModelRenderQueueWrap.Register(L);
		UIObjectWrap.Register(L);
		UIScratchWrap.Register(L);
		UIScriptWrap.Register(L);
		UIScrollEventProxyWrap.Register(L);
		UIScrollEventTypeWrap.Register(L);
		UISetImageScriptWrap.Register(L);
		UISetPhotoScriptWrap.Register(L);
		UITextFitterWrap.Register(L);
		UITextProxyWrap.Register(L);
		UIToggleEventProxyWrap.Register(L);
		UIToggleGroupEventProxyWrap.Register(L);
		UniPasteBoardWrap.Register(L);
		UrlUtilWrap.Register(L);
		UtilWrap.Register(L);
		VerticalTextWrap.Register(L);
		VoiceControlWrap.Register(L);
		WaveEffectWrap.Register(L);
		// The last call; once it returns, Bind returns to its caller with every listed Register
		// having run in the order above.
		WWWFormWrap.Register(L);
	}
}
