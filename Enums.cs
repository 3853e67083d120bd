/*
 * Declares the shared enumerations used across the program: area light kinds and falloff modes,
 * connection states, join and matchmaking modes, which rigidbody and transform parts to serialize,
 * log levels, message targets, variable kinds, sprite animation reset options and view
 * synchronization modes. Each member has an explicit value starting at 0.
 */
using UnityEngine;

public enum AreaLightFalloffType {
	CONST_LIN_QUAD = 0,
	CURVE = 1,
}

public enum AreaLightTypes {
	DIFFUSE = 0,
	SPECULAR = 1,
	DIFFUSE_TEX = 2,
	SPECULAR_TEX = 3,
	SPHERICAL = 4,
	SPHERICAL_SPECULAR = 5,
	CYLINDRICAL = 6,
}

public enum ConnectionState {
	Disconnected = 0,
	Connecting = 1,
	Connected = 2,
	Disconnecting = 3,
	InitializingApplication = 4,
}

/// <summary>
/// Declared internal, so only code in the same assembly can name it, unlike the public enums here.
/// </summary>
internal enum JoinType {
	CreateGame = 0,
	JoinGame = 1,
	JoinRandomGame = 2,
}

/// <summary>
/// Backed by byte rather than int, so each value fits in a single byte wherever it is stored or
/// sent.
/// </summary>
public enum MatchmakingMode : byte {
	FillRoom = 0,
	SerialMatching = 1,
	RandomMatching = 2,
}

public enum OnSerializeRigidBody {
	OnlyVelocity = 0,
	OnlyAngularVelocity = 1,
	All = 2,
}

public enum OnSerializeTransform {
	OnlyPosition = 0,
	OnlyRotation = 1,
	OnlyScale = 2,
	PositionAndRotation = 3,
	All = 4,
}

public enum PhotonLogLevel {
	ErrorsOnly = 0,
	Informational = 1,
	Full = 2,
}

public enum PhotonTargets {
	All = 0,
	Others = 1,
	MasterClient = 2,
	AllBuffered = 3,
	OthersBuffered = 4,
}

public enum PlayMakerPhotonVarTypes {
	Bool = 0,
	Int = 1,
	Float = 2,
	String = 3,
	Vector3 = 4,
}

public enum SpriteFrameAnimationResetOption {
	DontReset = 0,
	ResetIfNew = 1,
	ResetAlways = 2,
}

public enum ViewSynchronization {
	Off = 0,
	ReliableDeltaCompressed = 1,
	Unreliable = 2,
}
