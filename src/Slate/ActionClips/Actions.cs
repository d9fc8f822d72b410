/*
 * Timeline clips for the cinematic director that drive post-processing on the shared profile
 * returned by PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile, plus one clip for
 * a UI vignette mask. Every profile-touching hook fetches that static profile again and returns
 * quietly when it or the needed effect model is null. Each clip follows the same order: OnEnter
 * records the current value in a private field and then applies the clip's own value, OnUpdate (in
 * the animate clips) eases from the recorded value toward the target, and OnReverse writes the
 * recorded value back. The state clips also use OnExit and OnReverseEnter to undo and redo their
 * change when the clip has a positive length.
 */
using UnityEngine;
using Slate;
using Slate.ActionClips;
using RENVEVIK.PostProcessing;

namespace Slate.ActionClips
{
    /// <summary>
    /// Eases the depth of field focusLength and focusDistance from the values found on entry to
    /// this clip's targets over the clip's length, and puts the entry values back on reverse.
    /// </summary>
    [Category("PostProcessing"), Description("Animates Depth of Field Focus Parameters")]
    public class AnimateDepthOfFieldFocusParameters : DirectorActionClip
    {
        /// <summary>
        /// Serialized but hidden backing fields for the blend overrides below, so the values
        /// survive saving without showing as plain fields in the inspector.
        /// </summary>
        [SerializeField, HideInInspector] private float _blendIn;
        [SerializeField, HideInInspector] private float _blendOut;
        /// <summary>
        /// Target values the update eases toward; the AnimatableParameter arguments give the ranges
        /// offered for keying.
        /// </summary>
        [AnimatableParameter(0.01f, 0.99f)] public float focusLength;
        [AnimatableParameter(0.01f, 100f)] public float focusDistance;

        /// <summary>
        /// Snapshot of the profile values taken in OnEnter; they are the start point of every ease
        /// and the values OnReverse restores, so OnUpdate depends on OnEnter having run first.
        /// </summary>
        private float wasFocusLength;
        private float wasFocusDistance;

        /// <summary>
        /// Defaults to one so a newly added clip has a visible span over which to animate.
        /// </summary>
        [SerializeField, HideInInspector] private float _length = 1;
        /// <summary>
        /// Ease curve shared by both parameters; both are eased with the same weight, so they reach
        /// their targets together.
        /// </summary>
        public EaseType interpolation = EaseType.QuadraticInOut;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        override public float blendIn
        {
            get { return _blendIn; }
            set { _blendIn = value; }
        }

        override public float blendOut
        {
            get { return _blendOut; }
            set { _blendOut = value; }
        }

        public override string info
        {
            get { return "Depth of Field Focus Parameters"; }
        }

        /// <summary>
        /// Seeds the targets from the live profile when the clip is created, so a fresh clip starts
        /// at the current look and changes nothing until it is edited. With no profile or no depth
        /// of field model the targets keep their field defaults.
        /// </summary>
        protected override void OnCreate()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            focusLength = profile.depthOfField.settings.focusLength;
            focusDistance = profile.depthOfField.settings.focusDistance;
        }

        /// <summary>
        /// Captures the starting values. If the profile is missing at this point the was-fields
        /// keep their earlier values, or zero on a clip that has never entered.
        /// </summary>
        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            wasFocusLength = profile.depthOfField.settings.focusLength;
            wasFocusDistance = profile.depthOfField.settings.focusDistance;
        }

        /// <summary>
        /// The clip weight for the given time feeds Easing.Ease as its progress, between the
        /// snapshot from OnEnter and the target.
        /// </summary>
        protected override void OnUpdate(float time)
        {
            float t = Easing.Ease(interpolation, wasFocusLength, focusLength, GetClipWeight(time));
            // Keeps the written value within 0.01 to 100: an eased result of 150 is written as
            // 100, and one of 0 becomes 0.01.
            t = Mathf.Clamp(t, 0.01f, 100f);
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;

            // The eased value is computed before this check, but nothing touches the profile when
            // it or its depth of field model is absent.
            if (profile == null || profile.depthOfField == null)
                return;

            profile.depthOfField.settings.focusLength = t;

            // Reuses the same weight for the distance, with the same 0.01 to 100 limits.
            t = Easing.Ease(interpolation, wasFocusDistance, focusDistance, GetClipWeight(time));
            t = Mathf.Clamp(t, 0.01f, 100f);
            profile.depthOfField.settings.focusDistance = t;
        }

        /// <summary>
        /// Writes back the values captured in OnEnter, so scrubbing back before the clip restores
        /// the focus settings that applied when it was entered.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            profile.depthOfField.settings.focusLength = wasFocusLength;
            profile.depthOfField.settings.focusDistance = wasFocusDistance;
        }
    }

    /// <summary>
    /// Eases the radial blur factor and center from their entry values to this clip's targets, and
    /// restores the entry values on reverse.
    /// </summary>
    [Category("PostProcessing"), Description("Animates Radial Blur Parameters")]
    public class AnimateRadialBlurParameters : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _blendIn;
        [SerializeField, HideInInspector] private float _blendOut;
        [AnimatableParameter(0f, 0.99f)] public float blurFactor;
        /// <summary>
        /// Target blur center as a Vector2; OnUpdate clamps each axis of the eased result to the
        /// range 0 to 1.
        /// </summary>
        [AnimatableParameter(0f, 0.99f)] public Vector2 blurCenter;

        /// <summary>
        /// Values recorded in OnEnter, used both as the ease start and as the values OnReverse
        /// restores.
        /// </summary>
        private float wasBlurFactor;
        private Vector2 wasBlurCenter;

        [SerializeField, HideInInspector] private float _length = 1;
        public EaseType interpolation = EaseType.QuadraticInOut;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        override public float blendIn
        {
            get { return _blendIn; }
            set { _blendIn = value; }
        }

        override public float blendOut
        {
            get { return _blendOut; }
            set { _blendOut = value; }
        }

        public override string info
        {
            get { return "Radial Blur Parameters"; }
        }

        /// <summary>
        /// Seeds both targets from the current radial blur settings so a new clip starts at no
        /// visible change.
        /// </summary>
        protected override void OnCreate()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.radialBlur)
                return;

            blurFactor = profile.radialBlur.settings.blurFactor;
            blurCenter = profile.radialBlur.settings.blurCenter;
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.radialBlur)
                return;

            wasBlurFactor = profile.radialBlur.settings.blurFactor;
            wasBlurCenter = profile.radialBlur.settings.blurCenter;
        }

        protected override void OnUpdate(float time)
        {
            float t = Easing.Ease(interpolation, wasBlurFactor, blurFactor, GetClipWeight(time));
            // The factor is held in 0 to 0.99; an eased value of 1.2 is written as 0.99.
            t = Mathf.Clamp(t, 0f, 0.99f);
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;

            if (null == profile || null == profile.radialBlur)
                return;

            profile.radialBlur.settings.blurFactor = t;

            // The center is cast to Vector3 so the Vector3 form of Easing.Ease can be used; z is
            // zero on both ends, and the assignment back to the Vector2 setting drops it.
            Vector3 tmpBlurCenter = Easing.Ease(interpolation, (Vector3)wasBlurCenter, (Vector3)blurCenter, GetClipWeight(time));
            // Each axis is clamped on its own, so an eased center of (1.3, -0.2) is written as (1,
            // 0).
            tmpBlurCenter.x = Mathf.Clamp(tmpBlurCenter.x, 0f, 1f);
            tmpBlurCenter.y = Mathf.Clamp(tmpBlurCenter.y, 0f, 1f);
            profile.radialBlur.settings.blurCenter = tmpBlurCenter;
        }

        /// <summary>
        /// Restores both factor and center from the snapshot taken in OnEnter.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.radialBlur)
                return;

            profile.radialBlur.settings.blurFactor = wasBlurFactor;
            profile.radialBlur.settings.blurCenter = wasBlurCenter;
        }
    }

    /// <summary>
    /// Eases the user LUT contribution from its entry value to this clip's target and restores the
    /// entry value on reverse.
    /// </summary>
    [Category("PostProcessing")]
    [Name("Animate Color User Lut Parameters")]
    [Description("Animates Color User Lut Parameters")]
    public class AnimateUserLutParameters : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _blendIn;
        [SerializeField, HideInInspector] private float _blendOut;
        [AnimatableParameter(0.0f, 0.99f)] public float contribution;

        /// <summary>
        /// Contribution found on entry; the ease starts here and OnReverse writes it back.
        /// </summary>
        private float wasContribution;

        [SerializeField, HideInInspector] private float _length = 1;
        public EaseType interpolation = EaseType.QuadraticInOut;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }
        override public float blendIn
        {
            get { return _blendIn; }
            set { _blendIn = value; }
        }
        override public float blendOut
        {
            get { return _blendOut; }
            set { _blendOut = value; }
        }

        public override string info
        {
            get { return "User Lut Parameters"; }
        }

        /// <summary>
        /// Copies the live contribution into the target when the clip is created, if a user LUT
        /// model exists.
        /// </summary>
        protected override void OnCreate()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            contribution = profile.userLut.settings.contribution;
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            wasContribution = profile.userLut.settings.contribution;
        }

        protected override void OnUpdate(float time)
        {
            // Same weight-driven ease as the other animate clips, from the entry contribution
            // toward the target.
            float t = Easing.Ease(interpolation, wasContribution, contribution, GetClipWeight(time));
            // The written contribution is kept in 0 to 1, so an eased 1.1 becomes 1 and an eased
            // -0.05 becomes 0.
            t = Mathf.Clamp(t, 0f, 1f);
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            profile.userLut.settings.contribution = t;
        }

        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            profile.userLut.settings.contribution = wasContribution;
        }
    }

    /// <summary>
    /// Eases vignette opacity from its entry value to this clip's target and restores the entry
    /// value on reverse.
    /// </summary>
    [Category("PostProcessing"), Description("Animates Vignette Parameters")]
    public class AnimateVignetteParameters : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _blendIn;
        [SerializeField, HideInInspector] private float _blendOut;
        [AnimatableParameter(0f, 1f)] public float opacity;

        private float wasOpacity;

        [SerializeField, HideInInspector] private float _length = 1;
        public EaseType interpolation = EaseType.QuadraticInOut;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        override public float blendIn
        {
            get { return _blendIn; }
            set { _blendIn = value; }
        }

        override public float blendOut
        {
            get { return _blendOut; }
            set { _blendOut = value; }
        }

        public override string info
        {
            get { return "Vignette Parameters"; }
        }

        /// <summary>
        /// Starts the target at the profile's current opacity so adding the clip changes nothing by
        /// itself.
        /// </summary>
        protected override void OnCreate()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            opacity = profile.vignette.settings.opacity;
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            wasOpacity = profile.vignette.settings.opacity;
        }

        protected override void OnUpdate(float time)
        {
            // Eases from the opacity recorded in OnEnter to the target by the clip weight at this
            // time.
            float t = Easing.Ease(interpolation, wasOpacity, opacity, GetClipWeight(time));
            // Opacity is written only within 0 to 1; an eased 1.25 is stored as 1.
            t = Mathf.Clamp(t, 0f, 1f);
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;

            if (null == profile || null == profile.vignette)
                return;

            profile.vignette.settings.opacity = t;
        }

        /// <summary>
        /// Puts back the opacity captured in OnEnter.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            profile.vignette.settings.opacity = wasOpacity;
        }
    }

    /// <summary>
    /// Swaps the depth of field auto focus object for this clip's target on entry and swaps the
    /// previous object back on reverse.
    /// </summary>
    [Category("PostProcessing")]
    [Name("Set Depth Of Field Auto Focus Object")]
    [Description("Set Depth Of Field Auto Focus Object")]
    public class SetDepthOfFieldAutoFocusObject : DirectorActionClip
    {
        /// <summary>
        /// The object to focus on; it may be left empty, and that empty value is then written to
        /// the profile.
        /// </summary>
        public GameObject targetObject;

        /// <summary>
        /// The object that was set on the profile when this clip was entered, kept for OnReverse.
        /// </summary>
        private GameObject preTargetObject;

        public override string info
        {
            get
            {
                var name = "null";
                // The Unity object truth test is false for an unassigned or destroyed object, so
                // the label then reads null.
                if (targetObject)
                    name = targetObject.name;
                return string.Format("Depth Of Field AutoFoucs: {0}", name);
            }
        }

        /// <summary>
        /// Records the previous focus object before replacing it; nothing is done in an exit hook,
        /// so the new target remains after the clip ends.
        /// </summary>
        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            preTargetObject = profile.depthOfField.settings.autoFocusObject;
            profile.depthOfField.settings.autoFocusObject = targetObject;
        }

        /// <summary>
        /// Restores the focus object saved in OnEnter. If OnEnter returned early, the field holds
        /// its earlier value or null.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            profile.depthOfField.settings.autoFocusObject = preTargetObject;
        }
    }

    /// <summary>
    /// Enables, disables or toggles the depth of field effect on entry. With a positive length the
    /// change is inverted again on exit; with zero length it persists until the clip is reversed.
    /// </summary>
    [Category("PostProcessing"), Description("Set Depth Of Field State")]
    public class SetDepthOfFieldState : DirectorActionClip
    {
        /// <summary>
        /// Defaults to zero, which makes the clip a one-shot change unless a length is set.
        /// </summary>
        [SerializeField, HideInInspector] private float _length;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// Chooses between forcing the effect on, forcing it off or flipping it.
        /// </summary>
        public ActiveState activeState = ActiveState.Enable;
        /// <summary>
        /// lastState is the enabled flag before entry and is restored by OnReverse; currentState is
        /// the flag after this clip applied its change and drives OnExit and OnReverseEnter.
        /// </summary>
        private bool lastState;
        private bool currentState;
        /// <summary>
        /// Set in OnEnter from length; it keeps its previous value, false at first, when OnEnter
        /// returns early for a missing profile.
        /// </summary>
        private bool temporary;

        public override string info
        {
            get { return string.Format("{0} Depth Of Field", activeState); }
        }

        /// <summary>
        /// Records the prior flag, applies the chosen state, then reads the flag back as
        /// currentState.
        /// </summary>
        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            lastState = profile.depthOfField.enabled;
            if (activeState == ActiveState.Toggle)
            {
                // Toggle flips whatever the flag is at entry, so the result depends on earlier
                // clips rather than on this clip's settings.
                profile.depthOfField.enabled = profile.depthOfField.enabled ? false : true;
            }
            else
            {
                profile.depthOfField.enabled = (activeState == ActiveState.Enable);
            }

            currentState = profile.depthOfField.enabled;
            // A positive length marks the change as temporary; for example, with length 2, OnExit
            // and OnReverseEnter act, and with length 0 they do nothing.
            temporary = (length > 0);
        }

        /// <summary>
        /// Inverts currentState rather than restoring lastState. Trace: Toggle on an enabled effect
        /// gives lastState true and currentState false, and exit enables it again; Enable on an
        /// already enabled effect gives currentState true, and exit disables it.
        /// </summary>
        protected override void OnExit()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.depthOfField)
                    return;

                profile.depthOfField.enabled = !currentState;
            }
        }

        /// <summary>
        /// Re-applies the state this clip set when playback enters the clip again while going
        /// backwards, matching what OnEnter produced.
        /// </summary>
        protected override void OnReverseEnter()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.depthOfField)
                    return;

                profile.depthOfField.enabled = currentState;
            }
        }

        /// <summary>
        /// Restores the flag found before entry, regardless of whether the clip was temporary.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.depthOfField)
                return;

            profile.depthOfField.enabled = lastState;
        }
    }

    /// <summary>
    /// Enables, disables or toggles the radial blur effect with the same enter, exit, reverse-enter
    /// and reverse steps as the depth of field state clip.
    /// </summary>
    [Category("PostProcessing"), Description("Set Radial Blur State")]
    public class SetRadialBlurState : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _length;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        public ActiveState activeState = ActiveState.Enable;
        private bool lastState;
        private bool currentState;
        private bool temporary;

        public override string info
        {
            get { return string.Format("{0} Radial Blur", activeState); }
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.radialBlur)
                return;

            // The flag before entry, restored by OnReverse; currentState below is what OnExit
            // inverts.
            lastState = profile.radialBlur.enabled;
            if (activeState == ActiveState.Toggle)
            {
                profile.radialBlur.enabled = profile.radialBlur.enabled ? false : true;
            }
            else
            {
                profile.radialBlur.enabled = (activeState == ActiveState.Enable);
            }

            currentState = profile.radialBlur.enabled;
            // Only a positive length makes the exit hook undo the change; a zero length change
            // stays after the clip.
            temporary = (length > 0);
        }

        /// <summary>
        /// When temporary, writes the opposite of the state this clip applied, which equals the
        /// entry state only when the clip actually changed the flag.
        /// </summary>
        protected override void OnExit()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.radialBlur)
                    return;

                if (profile != null)
                    profile.radialBlur.enabled = !currentState;
            }
        }

        protected override void OnReverseEnter()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.radialBlur)
                    return;

                if (profile != null)
                    profile.radialBlur.enabled = currentState;
            }
        }

        /// <summary>
        /// Writes back the radial blur flag captured in OnEnter.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.radialBlur)
                return;

            if (profile != null)
                profile.radialBlur.enabled = lastState;
        }
    }

    /// <summary>
    /// Enables, disables or toggles the user LUT effect using the same state bookkeeping as the
    /// other state clips.
    /// </summary>
    [Category("PostProcessing")]
    [Name("Set Color User Lut State")]
    [Description("Set Color User Lut State")]
    public class SetUserLutState : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _length;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        public ActiveState activeState = ActiveState.Enable;
        private bool lastState;
        private bool currentState;
        private bool temporary;

        public override string info
        {
            get { return string.Format("{0} User Lut", activeState); }
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            // Recording before changing the flag is what lets OnReverse return the LUT to the
            // state it had before this clip.
            lastState = profile.userLut.enabled;
            if (activeState == ActiveState.Toggle)
            {
                profile.userLut.enabled = profile.userLut.enabled ? false : true;
            }
            else
            {
                profile.userLut.enabled = (activeState == ActiveState.Enable);
            }

            currentState = profile.userLut.enabled;
            temporary = (length > 0);
        }

        /// <summary>
        /// A temporary clip writes the inverse of currentState when playback leaves the clip.
        /// </summary>
        protected override void OnExit()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.userLut)
                    return;

                profile.userLut.enabled = !currentState;
            }
        }

        /// <summary>
        /// Going backwards into a temporary clip sets the LUT back to the state this clip produced
        /// on entry.
        /// </summary>
        protected override void OnReverseEnter()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.userLut)
                    return;

                profile.userLut.enabled = currentState;
            }
        }

        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            profile.userLut.enabled = lastState;
        }
    }

    /// <summary>
    /// Replaces the user LUT texture on entry and puts the previous texture back on reverse.
    /// </summary>
    [Category("PostProcessing")]
    [Name("Set Color User Lut Texture")]
    [Description("Set Color User Lut Texture")]
    public class SetUserLutTexture : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _length;

        public Texture2D texture;

        /// <summary>
        /// The texture found on the profile at entry, kept for OnReverse.
        /// </summary>
        private Texture2D preTexture;
        private bool temporary;

        public override string info
        {
            // The line break puts the texture name on a second line of the clip label, or null
            // when no texture is set.
            get { return string.Format("Lut Texture\n{0}", texture ? texture.name : "null"); }
        }

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// Saves the current LUT texture before assigning this clip's texture, which may be empty;
        /// no exit hook is defined, so the new texture remains after the clip ends.
        /// </summary>
        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            preTexture = profile.userLut.settings.lut;
            profile.userLut.settings.lut = texture;
        }

        /// <summary>
        /// Restores the texture saved in OnEnter.
        /// </summary>
        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.userLut)
                return;

            profile.userLut.settings.lut = preTexture;
        }
    }

    /// <summary>
    /// Replaces the vignette mask texture on entry and puts the previous mask back on reverse.
    /// </summary>
    [Category("PostProcessing")]
    [Name("Set Vignette Mask Texture")]
    [Description("Set Vignette Mask Texture")]
    public class SetVignetteMaskTexture : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _length;

        /// <summary>
        /// Typed as Texture rather than Texture2D, matching the vignette mask setting it is written
        /// to.
        /// </summary>
        public Texture texture;

        private Texture preTexture;
        private bool temporary;

        public override string info
        {
            get { return string.Format("VignetteMask Texture\n{0}", texture ? texture.name : "null"); }
        }

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            // Keeps the previous mask so reverse playback can put it back; the new mask persists
            // past the clip's end.
            preTexture = profile.vignette.settings.mask;
            profile.vignette.settings.mask = texture;
        }

        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            // Restores the mask recorded in OnEnter, or its earlier or null value if OnEnter
            // returned early.
            profile.vignette.settings.mask = preTexture;
        }
    }

    /// <summary>
    /// Enables, disables or toggles the vignette effect, inverting the change on exit when the clip
    /// has a positive length and restoring the entry state on reverse.
    /// </summary>
    [Category("PostProcessing"), Description("Set Vignette State")]
    public class SetVignetteState : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _length;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        public ActiveState activeState = ActiveState.Enable;
        private bool lastState;
        private bool currentState;
        private bool temporary;

        public override string info
        {
            get { return string.Format("{0} Vignette", activeState); }
        }

        protected override void OnEnter()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            // Recorded before any change so OnReverse can restore the vignette to its state before
            // this clip.
            lastState = profile.vignette.enabled;
            if (activeState == ActiveState.Toggle)
            {
                profile.vignette.enabled = profile.vignette.enabled ? false : true;
            }
            else
            {
                profile.vignette.enabled = (activeState == ActiveState.Enable);
            }

            currentState = profile.vignette.enabled;
            // Zero length, the default, makes this a lasting switch that only reverse playback
            // undoes.
            temporary = (length > 0);
        }

        /// <summary>
        /// For a temporary clip, leaving it writes the opposite of the state that was applied on
        /// entry.
        /// </summary>
        protected override void OnExit()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.vignette)
                    return;

                profile.vignette.enabled = !currentState;
            }
        }

        /// <summary>
        /// Re-applies the applied state when the playhead moves back into a temporary clip.
        /// </summary>
        protected override void OnReverseEnter()
        {
            if (temporary)
            {
                PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
                if (null == profile || null == profile.vignette)
                    return;

                profile.vignette.enabled = currentState;
            }
        }

        protected override void OnReverse()
        {
            PostProcessingProfile profile = PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile;
            if (null == profile || null == profile.vignette)
                return;

            profile.vignette.enabled = lastState;
        }
    }

    /// <summary>
    /// Shows, hides or toggles the UI vignette mask through CinematicLuaHelper instead of the
    /// post-processing profile, with the same temporary and reverse handling as the state clips.
    /// </summary>
    [Category("UI")]
    public class SetUIVignetteMask : DirectorActionClip
    {
        [SerializeField, HideInInspector] private float _length;

        public ActiveState activeState = ActiveState.Enable;

        private bool lastState;
        private bool currentState;
        private bool temporary;

        public override float length
        {
            get { return _length; }
            set { _length = value; }
        }

        public override string info
        {
            get { return string.Format("UI Vignette Mask {0}", activeState); }
        }

        /// <summary>
        /// No profile is involved here, so there is no early return: the visibility is always read,
        /// changed and read again.
        /// </summary>
        protected override void OnEnter()
        {
            lastState = CinematicLuaHelper.GetUIVignetteMaskVisible();

            if (activeState == ActiveState.Toggle)
            {
                // Toggle uses the visibility just read, so two toggles in a row return the mask to
                // how it started.
                CinematicLuaHelper.SetUIVignetteMaskVisible(!lastState);
            }
            else
            {
                CinematicLuaHelper.SetUIVignetteMaskVisible((activeState == ActiveState.Enable));
            }

            // Read back from the helper rather than computed, so currentState holds whatever
            // visibility the helper reports after the set call.
            currentState = CinematicLuaHelper.GetUIVignetteMaskVisible();
            temporary = (length > 0);
        }

        /// <summary>
        /// A temporary clip sets the mask to the opposite of the visibility recorded after entry.
        /// </summary>
        protected override void OnExit()
        {
            if (temporary)
            {
                CinematicLuaHelper.SetUIVignetteMaskVisible(!currentState);
            }
        }

        /// <summary>
        /// When a temporary clip is re-entered going backwards, the visibility recorded after entry
        /// is applied again.
        /// </summary>
        protected override void OnReverseEnter()
        {
            if (temporary)
            {
                CinematicLuaHelper.SetUIVignetteMaskVisible(currentState);
            }
        }
        /// <summary>
        /// Restores the visibility read at the start of OnEnter, whether or not the clip is
        /// temporary.
        /// </summary>
        protected override void OnReverse()
        {
            CinematicLuaHelper.SetUIVignetteMaskVisible(lastState);
        }
    }
}
