/*
 * Continues the ScriptFields key table with the groups Collider through UICanvas, each a static
 * class of uint constants for one component kind. Each Enabled key across the groups has its own
 * number. The exception is NetworkCharacterController, which repeats every CharacterController
 * constant exactly, so a key must be read together with its group and that copied pair kept in
 * step. The light, probe and camera groups here share many field names, yet none of those shared
 * names carries a shared number.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

internal static partial class ScriptFields
{
    /// <summary>
    /// Collider keys. BoxHalfExtents, SphereRadius, CapsuleRadius and CapsuleHeight are separate
    /// keys with separate numbers, and Shape here (2707293215) is not ParticleEmitter.Shape.
    /// </summary>
    internal static class Collider
    {
        internal const uint Shape = 2707293215;
        /// <summary>
        /// This constant (1863327679) and the nested class ScriptFields.GameplayLayer, whose Layer
        /// key is 351229210, share only a name. Inside Collider the bare name GameplayLayer means
        /// this constant, so reaching the class from here needs the ScriptFields prefix.
        /// </summary>
        internal const uint GameplayLayer = 1863327679;
        internal const uint LocalOffset = 1288454182;
        internal const uint LocalRotation = 2033350875;
        internal const uint BoxHalfExtents = 2064880087;
        internal const uint SphereRadius = 4082774829;
        internal const uint CapsuleRadius = 119020587;
        internal const uint CapsuleHeight = 726664602;
        /// <summary>
        /// Mesh and MeshGeometry are two keys, and Mesh is not MeshRenderer.Mesh (3566505021);
        /// UseMeshFromRenderer below is yet another key of its own.
        /// </summary>
        internal const uint Mesh = 228674795;
        internal const uint MeshGeometry = 1682819075;
        internal const uint ConvexHullMaxPoints = 895719263;
        internal const uint UseMeshFromRenderer = 4045894307;
        internal const uint Enabled = 448885167;
        internal const uint IsTrigger = 3239255054;
        internal const uint DebugDraw = 3268464563;
        /// <summary>
        /// FilterLayer and FilterMask are separate keys, so a layer and a mask are addressed one at
        /// a time; neither equals GameplayLayer here.
        /// </summary>
        internal const uint FilterLayer = 551820443;
        internal const uint FilterMask = 2321482086;
        /// <summary>
        /// MaterialDensity through MaterialStaticFriction are four flat keys. The Material prefix
        /// forms no group and has no tie to the Material keys of Billboard, MeshRenderer,
        /// ParticleEmitter or Terrain.
        /// </summary>
        internal const uint MaterialDensity = 404582021;
        internal const uint MaterialDynamicFriction = 850282530;
        internal const uint MaterialRestitution = 2935882873;
        internal const uint MaterialStaticFriction = 3810344407;
    }

    /// <summary>
    /// Constraint keys. LocalAnchor (2307795769) and ConnectedAnchor (2690869841) are distinct, and
    /// ConnectedEntity is its own key rather than part of either anchor.
    /// </summary>
    internal static class Constraint
    {
        internal const uint Enabled = 1027653134;
        internal const uint ConnectedEntity = 3308626875;
        internal const uint LocalAnchor = 2307795769;
        internal const uint ConnectedAnchor = 2690869841;
        internal const uint LinearStiffness = 2073383533;
        internal const uint DebugDraw = 2128429994;
    }

    /// <summary>
    /// DirectionalLight keys. Cascade keys exist only in this group, while ShadowNearPlane and
    /// ShadowFarPlane exist only in PointLight and SpotLight. ShadowBias, for one, is 2698388283
    /// here, 1191516321 in PointLight and 3492853349 in SpotLight.
    /// </summary>
    internal static class DirectionalLight
    {
        internal const uint Color = 85718425;
        internal const uint Intensity = 2612121223;
        internal const uint Enabled = 4047225699;
        internal const uint CastsShadows = 3284097283;
        internal const uint ShadowResolution = 2090578884;
        internal const uint ShadowMaxDistance = 3293523555;
        internal const uint ShadowBias = 2698388283;
        internal const uint ShadowNormalBias = 3221383076;
        internal const uint ShadowSlopeBias = 2850334232;
        internal const uint ShadowStrength = 3021107647;
        internal const uint ShadowPcfRadius = 1003710973;
        internal const uint ShadowCascadeCount = 2557260519;
        internal const uint ShadowCascadeLambda = 3186001171;
        internal const uint ShowCascadeDebug = 3330166738;
    }

    /// <summary>
    /// FirstPersonCamera keys. MouseSensitivity here (2311196666) is not ThirdPersonCamera's
    /// (1618427561) or CharacterController's (3802529445), so each component's sensitivity has its
    /// own key.
    /// </summary>
    internal static class FirstPersonCamera
    {
        internal const uint Enabled = 2348378605;
        internal const uint RequireRightMouse = 2513164482;
        internal const uint MouseSensitivity = 2311196666;
        internal const uint EyeHeight = 969761902;
        /// <summary>
        /// MinPitchDegrees and MaxPitchDegrees are independent keys, and nothing here keeps one
        /// below the other.
        /// </summary>
        internal const uint MinPitchDegrees = 3008015919;
        internal const uint MaxPitchDegrees = 1624282081;
    }

    /// <summary>
    /// One-key group. Layer (351229210) matches neither Collider.FilterLayer (551820443) nor
    /// Cloth.SettingsGameplayLayer (1687092906).
    /// </summary>
    internal static class GameplayLayer
    {
        internal const uint Layer = 351229210;
    }

    /// <summary>
    /// Health keys. MaxHealth and CurrentHealth are separate fields, and no bound between them is
    /// kept here; Invulnerable is a third, independent key.
    /// </summary>
    internal static class Health
    {
        internal const uint MaxHealth = 2007353376;
        internal const uint CurrentHealth = 1770498123;
        internal const uint Invulnerable = 2591719035;
    }

    /// <summary>
    /// MeshRenderer keys. Mesh, Material, Skeleton, Visible, AllowOcclusion and MaxDrawDistance
    /// each have same-named keys in other groups with other numbers.
    /// </summary>
    internal static class MeshRenderer
    {
        internal const uint Mesh = 3566505021;
        internal const uint Material = 2362884369;
        internal const uint Skeleton = 1750318655;
        internal const uint SkinningEnabled = 1686080280;
        internal const uint Visible = 3088457802;
        internal const uint Occluder = 3391275779;
        internal const uint AllowOcclusion = 3277259150;
        internal const uint EnableLod = 2318728954;
        /// <summary>
        /// ForceLodLevel (356243772) and ForcedLodLevel (516891254) differ by one letter yet are
        /// separate keys; check which one a use site names before changing either.
        /// </summary>
        internal const uint ForceLodLevel = 356243772;
        internal const uint ForcedLodLevel = 516891254;
        internal const uint LodDistanceScale = 2483002370;
        internal const uint MaxDrawDistance = 953032299;
    }

    /// <summary>
    /// Because the values match CharacterController's, an expression such as
    /// NetworkCharacterController.Velocity == CharacterController.Velocity is true at compile time,
    /// and a bare key value cannot show which of the two groups it came from.
    /// </summary>
    internal static class NetworkCharacterController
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
        internal const uint Mass = 1071297415;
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
    /// Ocean keys. Enabled and Visible are separate keys, as in ParticleEmitter, while MeshRenderer
    /// and Billboard have Visible with no Enabled.
    /// </summary>
    internal static class Ocean
    {
        internal const uint Enabled = 2019231507;
        internal const uint Visible = 4134811160;
        internal const uint BodyMode = 3094706017;
        internal const uint VolumeDepth = 3087364253;
        internal const uint Preset = 1085325749;
        /// <summary>
        /// WindSpeed and WindDirection are separate keys, and neither is
        /// Cloth.SettingsWindDirection (2953038996) nor ParticleEmitter.Wind (1119861570).
        /// </summary>
        internal const uint WindSpeed = 1063594519;
        internal const uint Fetch = 3158291546;
        internal const uint WaveHeight = 928170672;
        internal const uint Swell = 580436727;
        internal const uint Choppiness = 1277573210;
        internal const uint DirectionalSpread = 2540902317;
        internal const uint ShortWaveStrength = 2447004276;
        internal const uint ShortWaveScale = 869687781;
        internal const uint AnimationSpeed = 1713102959;
        internal const uint Reflectivity = 1130667708;
        internal const uint Roughness = 1413825620;
        internal const uint RefractionStrength = 1728262976;
        internal const uint EnvironmentReflectionIntensity = 2967857959;
        internal const uint EnvironmentReflectionBlur = 2629936503;
        internal const uint ScreenSpaceReflectionIntensity = 4064284606;
        internal const uint SunSpecularIntensity = 2302977526;
        internal const uint ReflectionHighlightLimit = 201476812;
        /// <summary>
        /// The foam keys are spread through the group rather than kept together, with
        /// FoamThreshold, FoamScale and FoamColor further down; order within a group changes no
        /// value.
        /// </summary>
        internal const uint FoamIntensity = 1503085368;
        internal const uint ShoreFoamIntensity = 837237643;
        internal const uint ShoreFoamDistance = 425084929;
        internal const uint UnderwaterVisibility = 2951334555;
        internal const uint UnderwaterTintStrength = 3922134515;
        internal const uint UnderwaterDistortionStrength = 604295001;
        internal const uint CausticsIntensity = 321803444;
        internal const uint CausticsScale = 1186242071;
        internal const uint CausticsSpeed = 4075130018;
        internal const uint CausticsSharpness = 2629225746;
        internal const uint CausticsDepthFade = 34404038;
        internal const uint GodRaysIntensity = 3985147626;
        internal const uint Quality = 1369450691;
        internal const uint RenderDistance = 2876848209;
        internal const uint FresnelPower = 258668874;
        internal const uint NormalStrength = 3842655968;
        internal const uint FoamThreshold = 2881690934;
        internal const uint FoamScale = 609268659;
        internal const uint UnderwaterBrightness = 335029540;
        internal const uint UnderwaterContrast = 506399017;
        internal const uint AbsorptionStrength = 1489213194;
        internal const uint UnderwaterDistortionScale = 3758062042;
        internal const uint UnderwaterDistortionSpeed = 2616955059;
        internal const uint WaterlineSoftness = 595051832;
        internal const uint GodRaysScale = 2240637265;
        internal const uint CausticsOnSurface = 348058977;
        internal const uint BodySize = 2154761155;
        internal const uint CausticsColor = 757369702;
        internal const uint DeepColor = 226919731;
        internal const uint FoamColor = 1392727322;
        internal const uint RuntimeMesh = 2431265591;
        internal const uint ShallowColor = 4231876389;
        internal const uint VolumeColor = 1164952399;
        internal const uint WindDirection = 1227585645;
    }

    /// <summary>
    /// ParticleEmitter keys, 100 constants, the largest group in ScriptFields. Ranges are split
    /// into paired keys such as StartLifetimeMin and StartLifetimeMax, each its own number, and
    /// nothing here keeps a Min at or below its Max.
    /// </summary>
    internal static class ParticleEmitter
    {
        internal const uint Enabled = 3796727245;
        internal const uint Playing = 3798997450;
        internal const uint Loop = 2022503778;
        internal const uint Visible = 1728484382;
        internal const uint Duration = 479953940;
        internal const uint EmissionRate = 436295249;
        internal const uint MaxParticles = 3456465381;
        internal const uint Material = 119060917;
        internal const uint PlayOnAwake = 2263349194;
        internal const uint Prewarm = 653840536;
        internal const uint AllowOcclusion = 139960378;
        internal const uint DebugDraw = 2234372185;
        internal const uint FollowPrimaryCamera = 2787104534;
        internal const uint SimulationSpeed = 1716559526;
        internal const uint StartLifetimeMin = 2756093429;
        internal const uint StartLifetimeMax = 2388265739;
        internal const uint StartSpeedMin = 4210113805;
        internal const uint StartSpeedMax = 3839726259;
        internal const uint StartSizeMin = 1713162043;
        internal const uint StartSizeMax = 1544105925;
        internal const uint EndSizeMultiplier = 143763831;
        internal const uint ShapeRadius = 3567530927;
        internal const uint ConeAngleDegrees = 1749247591;
        internal const uint Drag = 1934664654;
        internal const uint MaxDrawDistance = 1958836591;
        internal const uint SortBias = 2934899677;
        internal const uint RandomSeed = 3096731038;
        /// <summary>
        /// Shape (1260368145) is not Collider.Shape (2707293215), and CollisionShape below is yet
        /// another key.
        /// </summary>
        internal const uint Shape = 1260368145;
        internal const uint SimulationSpace = 3206349751;
        internal const uint FacingMode = 1767149933;
        internal const uint BoxExtents = 2397347726;
        internal const uint FollowOffset = 3502644198;
        internal const uint Gravity = 1655945354;
        /// <summary>
        /// Every key must fit in a uint, 0 to 4294967295. SimulationBackend's 4282701449 is the
        /// largest value in ScriptFields, and a literal beyond the maximum would not compile as a
        /// uint constant.
        /// </summary>
        internal const uint SimulationBackend = 4282701449;
        /// <summary>
        /// FlipbookColumns, FlipbookRows and FlipbookFrames are independent keys, and nothing here
        /// derives the frame count from the other two.
        /// </summary>
        internal const uint FlipbookColumns = 3623459097;
        internal const uint FlipbookRows = 3145707975;
        internal const uint FlipbookFrames = 2846883936;
        internal const uint FlipbookFramesPerSecond = 359967535;
        internal const uint FlipbookPlayback = 3447333095;
        internal const uint FlipbookRandomStart = 3919381079;
        internal const uint BurstCount = 4106421745;
        internal const uint BurstInterval = 2707954767;
        internal const uint EmissionPerMeter = 292491515;
        internal const uint SortParticles = 3762976483;
        internal const uint Wind = 1119861570;
        internal const uint TurbulenceStrength = 4102699752;
        internal const uint TurbulenceFrequency = 1703353705;
        internal const uint TurbulenceSpeed = 1493470120;
        internal const uint AttractorOffset = 2145912103;
        internal const uint AttractorStrength = 3475598757;
        internal const uint AttractorRadius = 1874181314;
        internal const uint VortexOffset = 2709153835;
        internal const uint VortexAxis = 3078427897;
        internal const uint VortexStrength = 1166756089;
        internal const uint VortexPull = 1779113367;
        internal const uint VortexRadius = 2953218926;
        internal const uint StartRotationMinDegrees = 4130459835;
        internal const uint StartRotationMaxDegrees = 4181830945;
        internal const uint AngularVelocityMinDegrees = 198614212;
        internal const uint AngularVelocityMaxDegrees = 311156838;
        internal const uint CollisionShape = 2520755369;
        internal const uint CollisionCenter = 1603919773;
        internal const uint CollisionNormal = 1333264791;
        internal const uint CollisionRadius = 1739505258;
        internal const uint CollisionBounce = 826841484;
        internal const uint CollisionFriction = 150356902;
        internal const uint CollisionLifetimeLoss = 3199741656;
        internal const uint CollisionDepthThickness = 394024825;
        internal const uint DeathSpawnCount = 1801507772;
        internal const uint CollisionSpawnCount = 3386020314;
        internal const uint SubEmitterInheritVelocity = 1979321152;
        /// <summary>
        /// RenderMode and the ribbon, stretch, mesh and beam keys after it are all flat constants;
        /// each exists whatever value RenderMode holds at run time.
        /// </summary>
        internal const uint RenderMode = 2678926607;
        internal const uint RibbonMaxSegment = 799143651;
        internal const uint StretchFactor = 107234146;
        internal const uint LockedAxis = 1635161847;
        internal const uint RenderMesh = 4208345873;
        internal const uint BeamEndOffset = 3560958187;
        internal const uint BeamSegments = 3815937685;
        internal const uint BeamNoiseAmplitude = 4210292464;
        internal const uint BeamNoiseFrequency = 1253063359;
        /// <summary>
        /// The Light keys belong to the emitter and are not PointLight keys. LightColor is
        /// 3209373559 here against PointLight.Color 3597914271, and LightRange is 1590883317
        /// against PointLight.Range 627740221.
        /// </summary>
        internal const uint LightsEnabled = 1954285762;
        internal const uint LightUseParticleColor = 3686845008;
        internal const uint LightFadeWithAlpha = 1122783210;
        internal const uint LightScaleWithSize = 3087126031;
        internal const uint LightRatio = 896112339;
        internal const uint LightMaxCount = 1849539021;
        internal const uint LightRange = 1590883317;
        internal const uint LightIntensity = 2785573953;
        internal const uint LightColor = 3209373559;
        /// <summary>
        /// VectorField and its Offset, Size, Strength and Follow keys are five separate numbers;
        /// VectorFieldOffset is distinct from FollowOffset, AttractorOffset and VortexOffset.
        /// </summary>
        internal const uint VectorField = 3254610517;
        internal const uint VectorFieldOffset = 2873436538;
        internal const uint VectorFieldSize = 935011084;
        internal const uint VectorFieldStrength = 2742506272;
        internal const uint VectorFieldFollow = 1196837760;
        internal const uint SpawnMesh = 882977558;
        internal const uint ParticleCount = 790393709;
        internal const uint EndColor = 2283160884;
        internal const uint PendingSpawnCount = 4008237449;
        internal const uint StartColor = 443587111;
        internal const uint Time = 2619695261;
    }

    /// <summary>
    /// PointLight keys. Range and InverseSquareFalloff recur in SpotLight with other numbers, Range
    /// being 627740221 here and 3133078697 there.
    /// </summary>
    internal static class PointLight
    {
        internal const uint Color = 3597914271;
        internal const uint Intensity = 2706505;
        internal const uint Range = 627740221;
        internal const uint InverseSquareFalloff = 1267418919;
        internal const uint Enabled = 3029401689;
        internal const uint CastsShadows = 218374273;
        internal const uint ShadowBias = 1191516321;
        internal const uint ShadowNormalBias = 1280794038;
        internal const uint ShadowSlopeBias = 2947091586;
        internal const uint ShadowStrength = 2635201877;
        internal const uint ShadowPcfRadius = 902248151;
        internal const uint ShadowResolution = 454581014;
        internal const uint ShadowNearPlane = 1406781904;
        internal const uint ShadowFarPlane = 3670642157;
    }

    /// <summary>
    /// ProbeVolume keys. The probe grid takes one count key per axis, ProbeCountX, ProbeCountY and
    /// ProbeCountZ. The box, blend, priority, intensity, enable and bake keys recur in
    /// ReflectionProbe under other numbers.
    /// </summary>
    internal static class ProbeVolume
    {
        internal const uint BoxExtents = 3291923194;
        internal const uint BoxOffset = 3547679838;
        internal const uint ProbeCountX = 1296471987;
        internal const uint ProbeCountY = 1279694368;
        internal const uint ProbeCountZ = 1330027225;
        internal const uint BlendDistance = 697917292;
        internal const uint NormalBias = 3465079650;
        internal const uint Intensity = 2296348841;
        internal const uint Priority = 809116352;
        internal const uint Enabled = 112757689;
        internal const uint BakedData = 1979842667;
        internal const uint BakeRequested = 596636147;
    }

    /// <summary>
    /// Ragdoll keys. RigDefinition (1031411918) is not Animator.RigDefinition (599578082), and
    /// CollisionLayer differs from CharacterController.CollisionLayer (368196462).
    /// </summary>
    internal static class Ragdoll
    {
        internal const uint Enabled = 4074404544;
        internal const uint UsePhysicsPose = 80634154;
        internal const uint Mode = 833818628;
        internal const uint RigDefinition = 1031411918;
        internal const uint BlendInSeconds = 2607151146;
        internal const uint BlendOutSeconds = 3205850859;
        /// <summary>
        /// PhysicsBlendWeight and CurrentPhysicsWeight are two keys with no tie between them here,
        /// and BlendInSeconds and BlendOutSeconds are likewise separate.
        /// </summary>
        internal const uint PhysicsBlendWeight = 880983175;
        internal const uint MotorStrength = 1726820625;
        internal const uint CollisionLayer = 4206907102;
        internal const uint CurrentPhysicsWeight = 2660136017;
    }

    /// <summary>
    /// ReflectionProbe keys. BakeOnStart and BakeRequested are separate keys, and ProbeVolume has
    /// no BakeOnStart; ParallaxCorrection likewise has no ProbeVolume counterpart.
    /// </summary>
    internal static class ReflectionProbe
    {
        internal const uint BoxExtents = 2443039811;
        internal const uint BoxOffset = 780557305;
        internal const uint BlendDistance = 735549671;
        internal const uint Priority = 1254421829;
        internal const uint Intensity = 1192262550;
        internal const uint ParallaxCorrection = 2979235802;
        internal const uint Enabled = 3678271562;
        internal const uint BakeOnStart = 623322599;
        internal const uint BakedTexture = 1171216491;
        internal const uint BakeRequested = 1900878452;
    }

    /// <summary>
    /// RigidBody keys. Locking uses one key per axis and motion kind, six in all with no combined
    /// key, so locking every rotation axis takes LockRotationX, LockRotationY and LockRotationZ.
    /// </summary>
    internal static class RigidBody
    {
        internal const uint BodyType = 3382543483;
        internal const uint Mass = 3694527383;
        internal const uint LinearDamping = 3328037616;
        internal const uint AngularDamping = 3127531331;
        internal const uint GravityScale = 2815185435;
        internal const uint Enabled = 1665020864;
        internal const uint UseGravity = 765990352;
        internal const uint AllowSleep = 992902975;
        internal const uint InertiaTensor = 621088674;
        internal const uint LockPositionX = 4268826349;
        internal const uint LockPositionY = 4252048730;
        internal const uint LockPositionZ = 4235271111;
        internal const uint LockRotationX = 1260435774;
        internal const uint LockRotationY = 1277213393;
        internal const uint LockRotationZ = 1226880536;
        /// <summary>
        /// AngularVelocity and LinearVelocity are distinct from each other and from the
        /// CharacterController Velocity key (1656100796).
        /// </summary>
        internal const uint AngularVelocity = 1240446464;
        internal const uint IsAwake = 2188995082;
        internal const uint LinearVelocity = 2074289013;
    }

    /// <summary>
    /// One-key group; no other group has a DegreesPerSecond key.
    /// </summary>
    internal static class Rotator
    {
        internal const uint DegreesPerSecond = 1372957493;
    }

    /// <summary>
    /// Two keys; Tag appears in no other group.
    /// </summary>
    internal static class SpawnPoint
    {
        internal const uint PlayerSpawn = 3964075371;
        internal const uint Tag = 1659810159;
    }

    /// <summary>
    /// SpotLight keys. InnerAngleDegrees and OuterAngleDegrees are independent keys, with nothing
    /// here keeping inner below outer, and neither is an AudioSource cone angle key.
    /// </summary>
    internal static class SpotLight
    {
        internal const uint Color = 364369515;
        internal const uint Intensity = 3183030357;
        internal const uint Range = 3133078697;
        internal const uint InverseSquareFalloff = 1328462611;
        internal const uint InnerAngleDegrees = 2683450128;
        internal const uint OuterAngleDegrees = 4126635903;
        internal const uint Enabled = 2232364741;
        internal const uint CastsShadows = 641432925;
        internal const uint ShadowBias = 3492853349;
        internal const uint ShadowNormalBias = 1352485962;
        internal const uint ShadowSlopeBias = 1280825542;
        internal const uint ShadowStrength = 277209633;
        internal const uint ShadowPcfRadius = 3480551291;
        internal const uint ShadowResolution = 2574158530;
        internal const uint ShadowNearPlane = 2799268564;
        internal const uint ShadowFarPlane = 512931409;
    }

    /// <summary>
    /// Terrain keys. BrushMode is a field key numbered 549414144, unrelated to the TerrainBrushMode
    /// values 0 to 3, and Material here (315810276) is not MeshRenderer.Material.
    /// </summary>
    internal static class Terrain
    {
        internal const uint Width = 980513731;
        internal const uint Length = 2777450449;
        internal const uint HeightScale = 1092871932;
        internal const uint Material = 315810276;
        internal const uint BrushMode = 549414144;
        internal const uint BrushRadius = 683087637;
        internal const uint BrushStrength = 2141672402;
        /// <summary>
        /// The grid has ResolutionX and ResolutionZ keys and no Y key, and both are separate from
        /// Width and Length.
        /// </summary>
        internal const uint ResolutionX = 2461355481;
        internal const uint ResolutionZ = 2427800243;
        internal const uint SurfaceLayer = 3103284309;
        internal const uint BrushFalloff = 393738371;
        internal const uint FlattenHeight = 793878290;
        internal const uint ActiveLayer = 3932310436;
        internal const uint RuntimeMesh = 1430319234;
    }

    /// <summary>
    /// ThirdPersonCamera keys. PitchDegrees is a third, independent key beside MinPitchDegrees and
    /// MaxPitchDegrees, with no clamp kept here.
    /// </summary>
    internal static class ThirdPersonCamera
    {
        internal const uint Enabled = 2464600716;
        internal const uint RequireRightMouse = 1584207067;
        internal const uint Target = 1024813946;
        internal const uint Distance = 1208593840;
        internal const uint ShoulderOffset = 3192409904;
        internal const uint Height = 1893543976;
        internal const uint ShowCrosshair = 2922699874;
        /// <summary>
        /// DriveAimTarget and AimTarget are two keys, and the four Aim keys below them are further
        /// separate fields.
        /// </summary>
        internal const uint DriveAimTarget = 2794959503;
        internal const uint AimTarget = 2933802813;
        internal const uint MouseSensitivity = 1618427561;
        internal const uint CollisionRadius = 160169239;
        internal const uint PitchDegrees = 830556388;
        internal const uint MinPitchDegrees = 2269851782;
        internal const uint MaxPitchDegrees = 1055635084;
        internal const uint AimDefaultDistance = 1558036870;
        internal const uint AimMaxDistance = 1370245865;
        internal const uint AimUsePhysicsRaycast = 451894439;
        internal const uint AimRotateTargetToCamera = 1226646716;
        /// <summary>
        /// The crosshair settings are five keys, with the pixel offset split into
        /// CrosshairOffsetPixelsX and CrosshairOffsetPixelsY; ShowCrosshair above is a sixth.
        /// </summary>
        internal const uint CrosshairGap = 3917059603;
        internal const uint CrosshairLength = 2102001617;
        internal const uint CrosshairThickness = 3143618617;
        internal const uint CrosshairOffsetPixelsX = 3826125373;
        internal const uint CrosshairOffsetPixelsY = 3809347754;
    }

    /// <summary>
    /// UICanvas keys. Space is the field key 616085034, unrelated to the UICanvasSpace values
    /// Screen = 0 and WorldBillboard = 1, and Pivot here (34521768) is not Billboard.Pivot
    /// (2757482653).
    /// </summary>
    internal static class UICanvas
    {
        internal const uint Document = 2108897589;
        internal const uint Space = 616085034;
        internal const uint Visible = 881702838;
        internal const uint ReceiveInput = 1011689679;
        /// <summary>
        /// SortOrder is distinct from the SortBias keys of Billboard and ParticleEmitter.
        /// </summary>
        internal const uint SortOrder = 1331140008;
        internal const uint MaxDistance = 1153434697;
        internal const uint Pivot = 34521768;
        internal const uint ScreenOffset = 403757987;
        internal const uint WorldSize = 3087212545;
    }
}
