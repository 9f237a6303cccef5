/*
 * Drives the locally controlled player from keyboard keys, a gamepad or analog-stick axis, and,
 * when the joystick setting is off, mouse clicks and double clicks on the ground. Each frame
 * OnRoleUpdate turns key or axis input into a direction for MoveScreenDirevtion, triggers attacks
 * and rolls, and stores the direction in mPreControllDirection, which OnDirTurnAssert and
 * AnalogStickMove also use. Overridden end-of-action hooks chain auto-attack through
 * AttackOrChaseTarget, which tries an attack first and then a chase of the first enemy. Two
 * coroutine timers, each tracked in a field so at most one copy runs, delay stopping an attack
 * after the target leaves and after attack input stops. A touch-tip effect loaded in OnRoleStart
 * marks clicked points.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 主角鍵盤遙桿操作控制器
/// </summary>
public class MainPlayerController : PlayerController
{
	// 攻擊間隔中斷時間-決定人物的快速轉向攻擊
	private const float PLAYER_ATTACK_BREAK_TIME = 0.7f;
	/// <summary>
	/// Counts down from PLAYER_ATTACK_BREAK_TIME; PlayerAttack refills it on every call, so it only
	/// reaches zero 0.7 s after the last attack input.
	/// </summary>
	private float mAttackBreakTimer;
	/// <summary>
	/// Holds the running AttackBreakTimer coroutine; null means none is running, and the coroutine
	/// clears it itself when it finishes.
	/// </summary>
	private IEnumerator mAttackBreakTimeWorker;
	// 停止攻擊時間
	private const float STOP_ATTACK_TIME = 0.75f;
	/// <summary>
	/// Refilled to STOP_ATTACK_TIME each time the current target part exits, so repeated exits
	/// extend the wait instead of stacking timers.
	/// </summary>
	private float mAttackStopTimer;
	/// <summary>
	/// Non-null only while AttackStopTimer runs; StartTargetExitTimer checks it to avoid starting a
	/// second copy.
	/// </summary>
	private IEnumerator mAttackStopTimeWorker;
	
	// 轉向目標
	private IEnumerator mRotateToTargetWorker;
	
	/// <summary>
	/// Polled in OnRoleUpdate; when opposite keys are held together, forward wins over back and
	/// left wins over right.
	/// </summary>
	private InputHendlerMoveForward mInputHendlerMoveForward = new InputHendlerMoveForward();
	private InputHendlerMoveBack mInputHendlerMoveBack = new InputHendlerMoveBack();
	private InputHendlerMoveLeft mInputHendlerMoveLeft = new InputHendlerMoveLeft();
	private InputHendlerMoveRight mInputHendlerMoveRight = new InputHendlerMoveRight();
	private InputHendlerAttack mInputHendlerAttack = new InputHendlerAttack();
	private InputHendleRoll mInputHendleRoll = new InputHendleRoll();
	
	/// <summary>
	/// Fallback input read only on frames where no movement key gives a direction; its source is
	/// set through SetAxisInput.
	/// </summary>
	private InputHendlerGamePadAxis mInputAxis = new InputHendlerGamePadAxis();
	
	/// <summary>
	/// Last frame's input direction in screen axes (x sideways, y forward); compared each frame to
	/// detect a change or a release, and reused by OnDirTurnAssert for turning.
	/// </summary>
	private Vector2 mPreControllDirection = Vector2.zero;
	private Vector3 mRotateVelocity = Vector3.zero;
	
	/// <summary>
	/// Asset ID handed to AssetManager.LoadObject in OnRoleStart to get the touch-tip effect.
	/// </summary>
	private const int TOUCH_TIP_EFFECT_ID = 4101510;
	private GameObject mTouckTipEffect;
	/// <summary>
	/// IRecycle components gathered from the effect's children; stays null until the load callback
	/// succeeds, and ShowTouchTip does nothing while it is null.
	/// </summary>
	private IRecycle[] mTouckTipRecycleObject;
	
	public void SetAxisInput ( IW2AxisInput iAxisInput )
	{
		mInputAxis.SetAxisInput(iAxisInput);
	}

	public override bool canMoving
	{
		get
		{
			// Besides the Moving and Standby states, this also returns true in the Attack state
			// when the joystick setting is off, so a click-to-move is not blocked by an ongoing
			// attack.
			return canControllRole && (
				roleState == eRoleState.Moving ||
				roleState == eRoleState.Standby ||
				(SettingManager.IsUseJoyStick == false && roleState == eRoleState.Attack)
			);
		}
	}
	
	protected override void OnRoleDebut ()
	{
		base.OnRoleDebut();
		
		// Points the battle camera at this player once the role has debuted.
		GameWorld.GlobalBattleManager.SetCameraToPlayer(this);
	}
	
	#region monster settings
	
	protected override void OnRoleStart()
	{
		base.OnRoleStart();
		
		// Mouse handlers are only wired without a joystick; OnRoleDestroy removes them under the
		// same check, so both rely on the setting having the same value.
		if ( !SettingManager.IsUseJoyStick )
		{
			MonoSingleton<InputManager>.Instance.mouseDown += OnPlayerMouseDown;
			MonoSingleton<InputManager>.Instance.doubleClick += OnDoubleClick;
		}
		
		// Runs when the asset arrives: instantiates it, collects its IRecycle components and hides
		// it. If the asset is null or not a GameObject, it returns early and
		// mTouckTipRecycleObject stays null.
		AssetManager.ObjectCallback _CorrectCallback = delegate (int iID, Object iAsset, object iCallbackData) {
			if (iAsset == null)
				return ;
	
			mTouckTipEffect = Instantiate(iAsset) as GameObject;
			
			if (mTouckTipEffect == null)
				return ;
			
			Component[] _TempObject = mTouckTipEffect.GetComponentsInChildren<Component>();
			List<IRecycle> _RecycleObject = new List<IRecycle> ();
			
			foreach (Component _Iterater in _TempObject)
			{
				if (_Iterater is IRecycle)
					_RecycleObject.Add( _Iterater as IRecycle);
			}
			
			mTouckTipRecycleObject = _RecycleObject.ToArray();
			
			// Kept hidden until the first click; ShowTouchTip reactivates it.
			mTouckTipEffect.SetActive(false);
		};
		
		Singleton<AssetManager>.Instance.LoadObject(TOUCH_TIP_EFFECT_ID, _CorrectCallback, null);
	}
	
	protected override void OnRoleDestroy()
	{
		base.OnRoleDestroy();
		
		if ( !SettingManager.IsUseJoyStick )
		{
			MonoSingleton<InputManager>.Instance.mouseDown -= OnPlayerMouseDown;
			MonoSingleton<InputManager>.Instance.doubleClick -= OnDoubleClick;
		}
	}
	
	/// <summary>
	/// Click to move: ignored while isStopAction is set or when the click hits UI; otherwise the
	/// screen point becomes a ground point, the tip is shown there and the role moves to it.
	/// </summary>
	private void OnPlayerMouseDown ()
	{
		if (isStopAction)
			return ;
		
		Vector3 _MousePosition = Input.mousePosition;
		
		if ( UICamera.Raycast(_MousePosition) )
			return ;
		
		Vector3 _WorldPosition = GetWorldPosition(_MousePosition);
		
		ShowTouchTip(_WorldPosition);
	
		Move(_WorldPosition, false);
	}
	
	private void OnDoubleClick ()
	{
		if (isStopAction)
			return ;
		
		Vector3 _MousePosition = Input.mousePosition;
		
		if ( UICamera.Raycast(_MousePosition) )
			return ;
		
		Vector3 _WorldPosition = GetWorldPosition(_MousePosition);
		
		ShowTouchTip(_WorldPosition);
		
		// The roll direction is the raw, unnormalized offset from the player to the clicked point.
		Rolling( _WorldPosition - transform.position );
	}
	
	protected override void OnTargetEnter ( MonoGameActor obj, RolePartRegister iTargetPart )
	{
		base.OnTargetEnter(obj, iTargetPart);
		
		if (!SettingManager.AutoAttack)
			return;
		
		// With AutoAttack on, only a part other than the current target triggers a new
		// Attack(false); re-entry of the current target is left alone.
		if (iTargetPart != nowTarget.Key)
		{
			Attack(false);
		}
	}
	
	protected override void OnTargetExit (MonoGameActor obj, RolePartRegister iTargetPart)
	{
		base.OnTargetExit(obj, iTargetPart);
		
		// The attack is not stopped at once; the stop timer gives the target STOP_ATTACK_TIME
		// seconds to come back into range.
		if (iTargetPart == nowTarget.Key)
		{
			StartTargetExitTimer();
		}
	}
	
	protected override void OnStandby ()
	{
		base.OnStandby ();
	}
	
	protected override void OnNormailAttackEnd ()
	{
		base.OnNormailAttackEnd ();
		
		if (SettingManager.AutoAttack)
			AttackOrChaseTarget();
	}
	
	protected override void OnRollingEnd ()
	{
		base.OnRollingEnd ();
		
		if (SettingManager.AutoAttack)
			AttackOrChaseTarget();
	}
	
	/// <summary>
	/// Returns true when nothing takes over; with AutoAttack on, it returns false if an attack or
	/// chase was started instead.
	/// </summary>
	protected override bool OnMoveStop ()
	{
		if (SettingManager.AutoAttack)
			return !AttackOrChaseTarget();
		
		return true;
	}

	protected override void OnDeathEnd ()
	{
		base.OnDeathEnd();
		
		GameWorld.GlobalBattleManager.NotifyPlayerDeathAnimeEnd();
		
		ShowRoleTeamTips(false);
	}
	
	protected override void OnRoleSkillUseEnd ()
	{
		base.OnRoleSkillUseEnd();
		
		if (SettingManager.AutoAttack)
			AttackOrChaseTarget();
	}
	
	protected override void OnEnemyDeathAnimaEnd ()
	{
		base.OnEnemyDeathAnimaEnd();
		
		if ( GameWorld.GlobalBattleManager != null && GameWorld.GlobalBattleManager.isBattleEnd )
		{
			GameWorld.GlobalBattleManager.ShowBattleResultUI();
		}
	}
	
	protected override void OnSkillDiscontinue ()
	{
		base.OnSkillDiscontinue();
	
		if ( GameWorld.GlobalBattleManager != null )
		{
			GameWorld.GlobalBattleManager.FireSkillDamageCombo();
		}
	}
	
	protected override void OnDirTurnAssert ()
	{
		// No direction is held, so there is nothing to turn toward.
		if (mPreControllDirection == Vector2.zero)
			return ;
		
		Vector3 _Forward = Camera.main.transform.TransformDirection(Vector3.forward);
			_Forward.y = 0f;
		_Forward = _Forward.normalized;
		
		// The camera forward, flattened and turned a quarter turn clockwise seen from above. With
		// the camera looking along world +z, _Forward is (0,0,1) and _Left is (1,0,0), so input
		// (1,0) maps to world (1,0,0) and (0,1) maps to (0,0,1).
		Vector3 _Left = new Vector3(_Forward.z, 0, -_Forward.x);
		Vector3 _MoveDirection = (mPreControllDirection.x * _Left + mPreControllDirection.y * _Forward);
			
		// Cancels any turn still in progress, so two rotation coroutines never fight over
		// transform.rotation.
		StopDirTurn();
		mRotateToTargetWorker = RotateToTarget(_MoveDirection);
		StartCoroutine( mRotateToTargetWorker );
	}
	
	/// <summary>
	/// 起始角度-當前角度
	/// 結束角度-輸入角度
	/// 執行時間-速度
	/// 以斜對角角度與當的角度作為攻擊方向
	/// </summary>
	private IEnumerator RotateToTarget ( Vector3 iTarget )
	{
		Vector3 _Start = transform.forward;
		
		// _Time reaches 1 after 1 / _Speed = 0.5 s of frames.
		float _Speed = 2f;
		
		float _Time = 0;
		while ( _Time < 1 )
		{
			// A linear blend of the two vectors rather than a spherical one; each frame's result
			// is turned into a facing with LookRotation.
			Vector3 _Value = Vector3.Lerp ( _Start, iTarget, _Time );
			transform.rotation = Quaternion.LookRotation(_Value);
			yield return null;
			// Advanced after the yield, so the first frame applies _Time 0, which is the current
			// facing.
			_Time += Time.deltaTime * _Speed;
		}
		
		// The loop can exit with _Time past 1 before the last blend is applied, so the exact
		// target facing is set here.
		transform.rotation = Quaternion.LookRotation(iTarget);
	}
	
	private void StopDirTurn ()
	{
		if ( mRotateToTargetWorker != null )
		{
			StopCoroutine( mRotateToTargetWorker );
		}
	}
	
	public override Rigidbody GetAnimationRigidbody ()
	{
		// Returns the first child Rigidbody whose transform carries this exact name, or null when
		// none matches.
		Rigidbody[] _Iterator = GetComponentsInChildren<Rigidbody>();
		
		foreach(Rigidbody _Rigidbody in _Iterator)
		{
			if (_Rigidbody.transform.name == "Bip001 L Calf")
				return _Rigidbody;
		}
		
		return null;
	}
	#endregion

	#region attack
	
	protected void  StartTargetExitTimer ()
	{
		mAttackStopTimer = STOP_ATTACK_TIME;
		// Only one timer coroutine runs; further exits just refill mAttackStopTimer above.
		if (mAttackStopTimeWorker == null)
		{
			mAttackStopTimeWorker = AttackStopTimer();
			StartCoroutine(mAttackStopTimeWorker);
		}
	}
	
	protected void StopAttackAndCheckNextTarget ()
	{
		if (!SettingManager.AutoAttack)
		{
			StopAttack();
			return;
		}
		
		// With AutoAttack on, the attack is stopped only when neither a new attack nor a chase
		// could start.
		if (AttackOrChaseTarget() == false)
		{
			StopAttack();
		}
	}
	
	private IEnumerator AttackStopTimer ()
	{
		while (mAttackStopTimer > 0)
		{
			mAttackStopTimer -= Time.deltaTime;
			yield return null;
		}
		
		// After the wait, the target may have re-entered; the attack is stopped only if
		// nowTarget.Key is still out of range.
		bool _InRange = mRoleTriggerController.InRange(nowTarget.Key);
		
		if (!_InRange)
		{
			StopAttackAndCheckNextTarget();
		}
			
		// Cleared last, so the next target exit starts a fresh timer.
		mAttackStopTimeWorker = null;
	}

	private bool AttackOrChaseTarget ()
	{
		bool _Attack = Attack(false);
		bool _Chase = false;
		
		// A chase is only tried when Attack(false) returned false.
		if (!_Attack)
			_Chase = AutoChaseTarget();
		
		return (_Attack || _Chase);
	}
	
	private bool AutoChaseTarget ()
	{
		GameActor _Enemy = GameWorld.GlobalBattleManager.GetFirstEnemy();
		
		if (_Enemy != null)
		{
			float _Distance = GameWorld.GlobalBattleManager.GetDistanceByTwoActor(_Enemy, gameActor);
			
			if (_Distance < SettingManager.CHASE_TARGET_DISTANCE)
			{
				RoleController _RoleController = GameWorld.GlobalBattleManager.GetAcotrGameObject(_Enemy);
				
				Vector3 _Direction = (_RoleController.transform.position - transform.position).normalized;
				Quaternion _Rotation = Quaternion.LookRotation(_Direction);
				Quaternion _My = Quaternion.LookRotation(transform.forward);
				
				// Angle between the current facing and the direction to the enemy; enemies at or
				// beyond CHASE_TARGET_ANGLE are not chased.
				float _Angle = Quaternion.Angle(_Rotation, _My);
		
				if (_Angle >= SettingManager.CHASE_TARGET_ANGLE)
				{
					return false;
				}
				
				// Moves only a quarter of the way toward the enemy. For example, an enemy 8 units
				// away gives a move target 2 units along the direction to it.
				Vector3 _Position = _Direction * _Distance * 0.25f + transform.position;
				
				bool _Move = base.Move(_Position, false);
				return _Move;
			}
		}
		return false;
	}
	
	#endregion

	#region touch tip
	
	private Vector3 GetWorldPosition ( Vector3 iScreenPosition )
	{
		// A depth of 1 gives a point one unit in front of the camera on the click ray, which fixes
		// the ray direction below.
		iScreenPosition.z = 1f;
		Vector3 start = Camera.main.ScreenToWorldPoint( iScreenPosition );
		int _Water = LayerMask.NameToLayer("Water");
		int _WaterMask = 1 << LayerMask.NameToLayer("Water");
		// The ray starts at the camera and is masked to the Water layer, so only colliders on that
		// layer can be hit.
		RaycastHit[] hits = Physics.RaycastAll( Camera.main.transform.position, start - Camera.main.transform.position, 100000 , _WaterMask);
		
		foreach( RaycastHit hit in hits )
		{
			int _Layer = hit.collider.gameObject.layer;
			
			if ( _Layer == _Water )
			{
				return hit.point;
			}
		}
			
		// With no Water hit, the player's own position is returned, so a Move to it goes nowhere.
		return transform.position;
	}
	
	private void ShowTouchTip(Vector3 iPos)
	{
		if (mTouckTipRecycleObject != null)
		{	
			if (!mTouckTipEffect.activeSelf)
				mTouckTipEffect.SetActive(true);
			
			mTouckTipEffect.transform.position = iPos;
			
			// Each recycle component is recycled and then reset, so the effect replays from the
			// start on every click.
			foreach (IRecycle _IterRecycle in mTouckTipRecycleObject)
			{
				_IterRecycle.Recycled();	
				_IterRecycle.RecycleReset();
			}
			
			if (mTouckTipEffect.particleSystem != null)
			{
				// Play(true) also restarts the particle systems on child objects.
				mTouckTipEffect.particleSystem.Play(true);	
			}
		}
	}
	
	#endregion

	public void AnalogStickMove ( Vector2 iDirection )
	{
		MoveScreenDirevtion(iDirection);
			
		// Stored after the move so that OnDirTurnAssert can turn toward the stick direction.
		mPreControllDirection = iDirection;
	}

	public void StopAttack ()
	{
		// Cancels any turn coroutine first so it does not keep rotating the role after the attack
		// stops.
		StopDirTurn();
		base.StopAttack( 0 );
	}
	
	#region local player attack logic
	
	// 按鍵主控邏輯
	protected override void OnRoleUpdate()
	{
		Vector2 _Direction = Vector2.zero;
	
		// Each axis ends up as -1, 0 or 1 from the keys.
		if (mInputHendlerMoveForward.KeyStay())
			_Direction.y += 1;
		else if (mInputHendlerMoveBack.KeyStay())
			_Direction.y -= 1;
		
		if (mInputHendlerMoveLeft.KeyStay())
			_Direction.x -= 1;
		else if (mInputHendlerMoveRight.KeyStay())
			_Direction.x += 1;
		
		// 使用搖桿
		if (_Direction == Vector2.zero)
		{
			// Axis input is only read when no key gives a direction, so keys take priority over
			// the stick.
			_Direction.x = mInputAxis.HorizontalAxis();
			_Direction.y = mInputAxis.VerticalAxis();
		}
		
		if (_Direction != Vector2.zero)
		{
			// A change of exactly 1 on an axis stops the attack. For example, previous (0,1) and
			// current (1,1) give (1,0) and stop it; previous (1,0) and current (-1,0) give (-2,0)
			// and do not.
			Vector2 _Def = _Direction - mPreControllDirection;
			
			if ( Mathf.Abs(_Def.x) == 1 || Mathf.Abs(_Def.y) == 1)
			{
				StopAttack();
			}
			
			MoveScreenDirevtion(_Direction);
		}
		else if (_Direction == Vector2.zero && 
			mPreControllDirection != Vector2.zero)
		{
			// Stops only on the frame the input is released, while the previous direction is still
			// non-zero; idle frames after that do nothing.
			StopMove();
		}
		
		// KeyStay attacks on every frame the key is held, which keeps refilling the break timer.
		if (mInputHendlerAttack.KeyStay())
		{
			PlayerAttack();
		}

		if ( mInputHendleRoll.KeyDown())
		{
			Vector3 _Forward = Camera.main.transform.TransformDirection(Vector3.forward);
				_Forward.y = 0f;
			_Forward = _Forward.normalized;
			
			Vector3 _Left = new Vector3(_Forward.z, 0, -_Forward.x);
			// Same camera-relative mapping as OnDirTurnAssert; with no direction held, the roll
			// direction is the zero vector.
			Vector3 _MoveDirection = (_Direction.x * _Left + _Direction.y * _Forward);

			Rolling(_MoveDirection);
		}
		
		// Saved last so that the change and release checks next frame compare against this frame's
		// input.
		mPreControllDirection = _Direction;
	}

	public void PlayerAttack ()
	{
		Attack(true);
		
		mAttackBreakTimer = PLAYER_ATTACK_BREAK_TIME;
		
		if (mAttackBreakTimeWorker == null)
		{
			mAttackBreakTimeWorker = AttackBreakTimer();
			StartCoroutine( mAttackBreakTimeWorker );
		}
	}
	
	/// <summary>
	/// Fires OnAttackBreak once, on the frame the countdown crosses zero, and only if the role is
	/// still attacking; then clears its field.
	/// </summary>
	private IEnumerator AttackBreakTimer ()
	{
		while (mAttackBreakTimer > 0)
		{
			mAttackBreakTimer -= Time.deltaTime;
			
			if (mAttackBreakTimer <= 0 && roleState == eRoleState.Attack)
			{
				OnAttackBreak();
			}
			
			yield return null;
		}
		
		mAttackBreakTimeWorker = null;
	}
	
	private void OnAttackBreak ()
	{
		// The attack is broken only when the battle UI exists and its analog stick is enabled;
		// otherwise nothing happens.
		if ( UIBattleMainHandler.uiBattleMainHandler != null 
			&& UIBattleMainHandler.uiBattleMainHandler.analogStick != null
			)
		{
			UIAnalogStick _AnalogStick = UIBattleMainHandler.uiBattleMainHandler.analogStick;
			
			if (_AnalogStick.enableAnalogStick)
			{
				StopAttack();
			}
		}
	}

	#endregion
}
