/*
 * Gives uint field keys for engine components, with one nested static class per component kind and
 * one constant per field. ScriptFields is partial: this declaration holds Animator through Cloth
 * and a second holds Collider through UICanvas, alphabetical across both, though the order affects
 * no compiled value. Nothing here executes; each constant is a number named in place of a bare
 * literal. The same field name can map to different numbers in different groups, so a key means
 * something only together with its group.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

internal static partial class ScriptFields
{
    /// <summary>
    /// Animator keys. Enabled is 3121033788 here but 3800168975 in AudioListener and 795084876 in
    /// AudioSource, so a same-named key from another group never stands in for one of these.
    /// </summary>
    internal static class Animator
    {
        /// <summary>
        /// Being const, each value is compiled into every place that names it, so an edited number
        /// reaches callers only when they are rebuilt; being internal, those callers are in this
        /// assembly. Skeleton here (3622274400) is a different key from MeshRenderer.Skeleton
        /// (1750318655).
        /// </summary>
        internal const uint Skeleton = 3622274400;
        /// <summary>
        /// Rig and RigDefinition are two separate keys with unrelated numbers.
        /// </summary>
        internal const uint Rig = 1727082831;
        internal const uint RigDefinition = 599578082;
        internal const uint Clip = 778047329;
        internal const uint Controller = 79477947;
        internal const uint Enabled = 3121033788;
        internal const uint Playing = 3699836235;
        internal const uint Loop = 4015783725;
        /// <summary>
        /// A key is a bare uint with no value type attached, so nothing here says what kind of
        /// value Speed or any other field holds; that must be known from the code that reads or
        /// writes it.
        /// </summary>
        internal const uint Speed = 4040715506;
        internal const uint ApplyRootMotion = 2923437323;
        internal const uint EnableAnimationLayers = 3515379968;
        internal const uint EnableIk = 682564912;
        internal const uint InitialState = 1987133014;
        internal const uint ManualPoseEnabled = 3850345977;
        internal const uint ShowBones = 1581317757;
        internal const uint RenderBonesInFront = 403061628;
        internal const uint BlendAlpha = 3793998230;
        internal const uint CurrentState = 705361213;
        internal const uint CurrentTime = 3475739729;
        internal const uint DebugDrawSelectedBoneAxes = 977648802;
        internal const uint DebugDrawSelectedBoneBindAxes = 1508916521;
        internal const uint EditPreviewActive = 2697257271;
        internal const uint LastRootMotionDelta = 1338786221;
        internal const uint LastRootMotionEulerDelta = 4206328120;
        internal const uint NextState = 1469913083;
        internal const uint SelectedBoneIndex = 2243476300;
        internal const uint TransitionDuration = 880803096;
        internal const uint TransitionTime = 980532897;
    }

    /// <summary>
    /// Only two keys. Enabled here is not the AudioSource Enabled key, and Gain has no counterpart
    /// in that group.
    /// </summary>
    internal static class AudioListener
    {
        internal const uint Enabled = 3800168975;
        internal const uint Gain = 390498085;
    }

    /// <summary>
    /// AudioSource keys. Clip, Loop and Playing share names with Animator keys but not numbers
    /// (Clip is 2665851505 here and 778047329 there), so copying a line between the groups points
    /// it at the wrong field.
    /// </summary>
    internal static class AudioSource
    {
        internal const uint Clip = 2665851505;
        internal const uint Enabled = 795084876;
        internal const uint PlayOnAwake = 2991079795;
        internal const uint Loop = 226929853;
        internal const uint Spatial = 1599909877;
        internal const uint Volume = 1582265121;
        internal const uint Pitch = 836187379;
        internal const uint Muted = 1004255470;
        internal const uint Playing = 930224347;
        internal const uint PreviewInEditor = 2719455955;
        /// <summary>
        /// MinDistance and MaxDistance are independent keys, and no ordering between them is kept
        /// here; MaxDistance also differs from UICanvas.MaxDistance (1153434697).
        /// </summary>
        internal const uint MinDistance = 1095648430;
        internal const uint MaxDistance = 3078478104;
        internal const uint Rolloff = 3666532941;
        internal const uint DopplerScale = 985895913;
        internal const uint Bus = 3911984583;
        internal const uint Priority = 1958121247;
        internal const uint Attenuation = 384572857;
        internal const uint CustomCurve = 1647987311;
        internal const uint Spread = 3240564104;
        internal const uint ConeInnerAngle = 360836275;
        internal const uint ConeOuterAngle = 1738542578;
        internal const uint ConeOuterVolume = 3741560877;
        internal const uint LowPassCutoff = 2304326279;
    }

    /// <summary>
    /// Billboard keys. Material, Visible, AllowOcclusion, MaxDrawDistance and SortBias reappear in
    /// other groups under other numbers; for example, MaxDrawDistance is 73161818 here and
    /// 953032299 in MeshRenderer.
    /// </summary>
    internal static class Billboard
    {
        internal const uint Material = 14879086;
        internal const uint FacingMode = 4278034326;
        internal const uint Visible = 1100512795;
        internal const uint RotationDegrees = 4132881762;
        internal const uint AllowOcclusion = 3913459737;
        internal const uint MaxDrawDistance = 73161818;
        internal const uint SortBias = 1786134982;
        internal const uint Pivot = 2757482653;
        internal const uint Size = 3696459438;
    }

    /// <summary>
    /// Buoyancy keys. DebugDraw here (1291284069) differs from the DebugDraw keys of Cloth,
    /// Collider, Constraint and ParticleEmitter, each of which has its own number.
    /// </summary>
    internal static class Buoyancy
    {
        internal const uint Enabled = 1991481697;
        internal const uint SimulateInEditMode = 3331560110;
        internal const uint SamplingMode = 177276562;
        internal const uint AutoFitCollider = 3293022030;
        internal const uint WaterBody = 2406925607;
        internal const uint LocalCenter = 1996565934;
        internal const uint LocalHalfExtents = 3994086563;
        internal const uint SamplePointCount = 2450658187;
        internal const uint ForceModel = 1344974800;
        internal const uint FluidDensity = 1971431944;
        internal const uint BuoyancyScale = 2162682372;
        internal const uint TargetSubmersion = 3296827182;
        internal const uint HullVolumeScale = 3335568341;
        internal const uint MaxSubmersionDepth = 3135618222;
        internal const uint LinearDrag = 2639846759;
        internal const uint AngularDrag = 325456392;
        internal const uint SurfaceAlignment = 3049866212;
        internal const uint CanFlip = 4179504817;
        internal const uint UprightStiffness = 4132994390;
        internal const uint UprightDamping = 1308953165;
        /// <summary>
        /// The seven wake settings, from GenerateWake to MaximumWakePoints, are flat keys; the
        /// shared word groups them by name only.
        /// </summary>
        internal const uint GenerateWake = 2610250735;
        internal const uint WakeStrength = 591532209;
        internal const uint WakeWidth = 1498125020;
        internal const uint WakeLifetime = 447213667;
        internal const uint WakeSpacing = 661463409;
        internal const uint WakeMinimumSpeed = 409349367;
        internal const uint MaximumWakePoints = 1366713289;
        internal const uint DebugDraw = 1291284069;
        internal const uint EstimatedDisplacementVolume = 476151719;
        internal const uint MaximumSupportedMass = 4263083340;
        internal const uint Submerged = 3987857482;
        internal const uint SubmergedFraction = 2000717072;
    }

    /// <summary>
    /// Camera has four keys and no Enabled key. FirstPersonCamera and ThirdPersonCamera carry no
    /// field-of-view or clip keys, so these four exist only here.
    /// </summary>
    internal static class Camera
    {
        internal const uint VerticalFovDegrees = 2034578567;
        internal const uint NearClip = 3849456885;
        internal const uint FarClip = 1489211332;
        internal const uint Primary = 3685237965;
    }

    /// <summary>
    /// CharacterController keys. All 45 constants match NetworkCharacterController by name and
    /// value, so both groups give the same number for a field. Editing a value in only one group
    /// makes the two groups part ways, and naming both groups' copies as case labels of one switch
    /// fails to compile as duplicate labels.
    /// </summary>
    internal static class CharacterController
    {
        internal const uint Enabled = 206918416;
        internal const uint Height = 3027233828;
        internal const uint Radius = 2638105545;
        internal const uint WalkSpeed = 3195327337;
        internal const uint RunMultiplier = 3629931507;
        internal const uint JumpSpeed = 3337898770;
        internal const uint JumpImpulseDelaySeconds = 3807497630;
        internal const uint CoyoteTimeSeconds = 3783281908;
        internal const uint JumpBufferSeconds = 3072431794;
        internal const uint Gravity = 4055388467;
        internal const uint PushRigidBodies = 1848575238;
        internal const uint PushForce = 505190810;
        internal const uint PushMaxMass = 2261263019;
        internal const uint PushMinClosingSpeed = 846481243;
        internal const uint PushGameplayLayerMask = 2821321468;
        internal const uint RotateWithMouse = 2551491707;
        internal const uint RequireRightMouseForMouseLook = 2497724690;
        internal const uint MouseSensitivity = 3802529445;
        internal const uint SyncVisualTransform = 2317317292;
        internal const uint VisualRoot = 1751983883;
        internal const uint MaxSlopeAngleDegrees = 105391514;
        internal const uint GroundCheckDistance = 991649255;
        internal const uint AirControl = 1202043678;
        internal const uint GroundedGraceSeconds = 2031516320;
        internal const uint MaxStepHeight = 2516434086;
        internal const uint CrouchHeight = 4150929830;
        internal const uint CrouchSpeedMultiplier = 3816417443;
        /// <summary>
        /// Mass here (1071297415) is a different key from RigidBody.Mass (3694527383).
        /// </summary>
        internal const uint Mass = 1071297415;
        /// <summary>
        /// CollisionLayer, PushGameplayLayerMask and GameplayLayer.Layer (351229210) are three
        /// different numbers.
        /// </summary>
        internal const uint CollisionLayer = 368196462;
        internal const uint VisualLocalPosition = 1932560465;
        internal const uint VisualLocalRotation = 1356947820;
        internal const uint VisualLocalScale = 3975206020;
        internal const uint CrouchRequested = 3542430807;
        internal const uint Crouched = 4210169752;
        internal const uint AchievedVelocity = 4033345573;
        internal const uint FindPlayer = 3811167613;
        internal const uint GroundContact = 4053993992;
        internal const uint Grounded = 3703543685;
        internal const uint GroundedGraceTimer = 2713570000;
        internal const uint JumpBufferTimer = 1979716778;
        internal const uint JumpDelayTimer = 1651134247;
        internal const uint JumpPending = 1807677830;
        internal const uint ScriptMotion = 2534749686;
        internal const uint ScriptMoveDirection = 1978225422;
        internal const uint Velocity = 1656100796;
    }

    /// <summary>
    /// Cloth keys. The Settings prefix is part of each name only; those keys are flat constants
    /// beside the rest, with no nested class behind them.
    /// </summary>
    internal static class Cloth
    {
        internal const uint Enabled = 2054977769;
        internal const uint Paused = 1373575866;
        internal const uint DebugDraw = 2888989869;
        internal const uint ShowParticles = 2664105808;
        internal const uint ShowConstraints = 3284941575;
        internal const uint SourceMesh = 2690167300;
        internal const uint ShowPinned = 2450619739;
        internal const uint ShowColliders = 3753009814;
        internal const uint FollowSkinning = 42671566;
        internal const uint SelfCollisionEnabled = 1648226143;
        internal const uint PaintPinsInViewport = 4103756501;
        internal const uint PinPaintRadius = 401726659;
        internal const uint PinPaintStrength = 2185316320;
        internal const uint PinPaintHardness = 2265265079;
        internal const uint ResetRequested = 1118036761;
        /// <summary>
        /// RuntimeMesh (3057988593) is distinct from SourceMesh and from the Ocean and Terrain
        /// RuntimeMesh keys.
        /// </summary>
        internal const uint RuntimeMesh = 3057988593;
        internal const uint SettingsAnimatedMotionTransfer = 1485668185;
        internal const uint SettingsBendStiffness = 1436617735;
        internal const uint SettingsCollideWithOwnerHierarchy = 1615112063;
        internal const uint SettingsCollisionEnabled = 2460977408;
        internal const uint SettingsCollisionFriction = 3330776445;
        internal const uint SettingsCollisionMask = 2860882031;
        internal const uint SettingsDamping = 813262857;
        internal const uint SettingsGameplayLayer = 1687092906;
        internal const uint SettingsGravity = 1970556241;
        internal const uint SettingsMaxSimulationStepsPerFrame = 1127138945;
        internal const uint SettingsParticleRadius = 805361201;
        internal const uint SettingsPinMode = 3106673171;
        internal const uint SettingsShearStiffness = 937305499;
        internal const uint SettingsSkinFreeParticles = 31941133;
        internal const uint SettingsSolverIterations = 75120886;
        internal const uint SettingsStretchStiffness = 2436770511;
        internal const uint SettingsSubsteps = 388501944;
        internal const uint SettingsTeleportDistance = 90523345;
        internal const uint SettingsTopPinPercent = 1208032580;
        internal const uint SettingsUseWorldGravity = 3377421370;
        internal const uint SettingsWindDirection = 2953038996;
        internal const uint SettingsWindStrength = 1418627038;
    }
}
