/*
 * Spawns and tracks flying bullets described by an emitter table read from XML. The constructor
 * loads the packaged table, and Load can replace it later. AddEmitter serves client skill events
 * and ServerNotifyAddEmitter serves server messages; both resolve an EmitterData and call
 * CreateBullet. Every live bullet sits in mBullets under a key packed from emitter id and mouth
 * id. That key lets server notices spot client-made bullets and hit notices remove them. Each
 * FlyBullet also removes itself through it after covering its distance.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 发射器管理: fly_emitter.xml定义每个发射器的子弹(素材, 速度, 距离)和发射口(位置, 角度)
/// 技能的发射器事件在客户端产生子弹, 服务器通知的发射器在没有产生过时补上, 服务器通知命中时移除子弹
/// 位置, 速度, 距离都是服务器单位(Unity单位的100倍)
/// </summary>
public class FlyEmitterManager : Singleton<FlyEmitterManager>
{
    public const string EMITTER_FILE = "fly_emitter";

    /// <summary>
    /// One launch point of an emitter: x and y form an offset in server units relative to the role,
    /// and angle is a yaw in degrees added to the role's facing.
    /// </summary>
    public class MouthData
    {
        public int id;
        public int angle;
        public int x;
        public int y;
    }

    /// <summary>
    /// speed and distance are server units, divided by 100 into Unity units when a bullet launches.
    /// </summary>
    public class EmitterData
    {
        public int id;
        public int assetID;
        public int speed;
        public int distance;
        public List<MouthData> mouths = new List<MouthData>();
    }

    /// <summary>
    /// 飞行中的子弹: 沿朝向(或追着目标)飞完距离后消失
    /// </summary>
    public class FlyBullet : MonoBehaviour
    {
        /// <summary>
        /// mKey is the manager's dictionary key for this bullet, used to remove itself.
        /// </summary>
        private long mKey;
        private float mSpeed;
        private float mDistance;
        private float mDelay;
        private Transform mFollowTarget;
        private float mFlyDistance;

        /// <summary>
        /// Speed is in Unity units per second, distance in Unity units and delay in seconds; the
        /// flown distance restarts at 0.
        /// </summary>
        public void Launch(long iKey, float iSpeed, float iDistance, float iDelay, Transform iFollowTarget)
        {
            mKey = iKey;
            mSpeed = iSpeed;
            mDistance = iDistance;
            mDelay = iDelay;
            mFollowTarget = iFollowTarget;
            mFlyDistance = 0;
        }

        void Update()
        {
            // While delayed, the bullet neither moves nor steers; the frame the delay reaches zero
            // still returns, so motion starts the next frame.
            if (mDelay > 0)
            {
                mDelay -= Time.deltaTime;
                return;
            }
            // With a live target the bullet turns to face it on the flat plane each frame and so
            // homes in. If the target is destroyed, Unity reports null and the bullet flies
            // straight on.
            if (mFollowTarget != null)
            {
                Vector3 _Direction = mFollowTarget.position - transform.position;
                // Dropping y keeps the bullet level; a target straight above or below gives a zero
                // vector, and the current facing is kept.
                _Direction.y = 0;
                if (_Direction != Vector3.zero)
                {
                    transform.rotation = Quaternion.LookRotation(_Direction);
                }
            }
            float _Step = mSpeed * Time.deltaTime;
            transform.position += transform.forward * _Step;
            mFlyDistance += _Step;
            // The range counts path length, so a homing bullet expires after the same distance as
            // a straight one. Example: speed 15 and distance 8 end after about 0.53 s.
            if (mFlyDistance >= mDistance)
            {
                Singleton<FlyEmitterManager>.Instance.RemoveBullet(mKey);
            }
        }
    }

    /// <summary>
    /// Emitter definitions by table id, replaced as a whole by each successful Load.
    /// </summary>
    private Dictionary<int, EmitterData> mEmitters = new Dictionary<int, EmitterData>();
    private Dictionary<long, FlyBullet> mBullets = new Dictionary<long, FlyBullet>();
    /// <summary>
    /// Counter behind EmitterId.
    /// </summary>
    private int mEmitterId;

    public FlyEmitterManager()
    {
        // A missing packaged asset leaves the table empty, so every AddEmitter returns false until
        // Load succeeds.
        TextAsset _Asset = Resources.Load(EMITTER_FILE) as TextAsset;
        if (_Asset != null)
        {
            Load(_Asset.bytes);
        }
    }

    /// <summary>
    /// 客户端产生的发射器编号, 每次取用都是新的
    /// </summary>
    public int EmitterId
    {
        // Pre-increment, so the first id handed out is 1 and each read gives a new value.
        get { return ++mEmitterId; }
    }

    private EmitterData GetEmitterData(int iTableID)
    {
        EmitterData _Data;
        mEmitters.TryGetValue(iTableID, out _Data);
        return _Data;
    }

    /// <summary>
    /// 读取发射器定义(服务器下发的fly_emitter.xml会替换包里的)
    /// </summary>
    public bool Load(byte[] iData)
    {
        // The table is cleared only after a root node is found, so data without a root keeps the
        // previous table.
        if (iData == null)
        {
            return false;
        }
        XMLParser _Parser = new XMLParser();
        XMLNode _Root = Utility.SelectSingleNode(_Parser.Parse(Utility.ToString(iData)), "root");
        if (_Root == null)
        {
            Debug.LogError("fly_emitter.xml 没有root");
            return false;
        }
        mEmitters.Clear();
        foreach (XMLNode _Node in _Root.GetNodeList("emitter"))
        {
            EmitterData _Emitter = new EmitterData();
            _Emitter.id = int.Parse(Utility.Attribute(_Node, "id"));
            _Emitter.assetID = int.Parse(Utility.Attribute(_Node, "assetId"));
            _Emitter.speed = int.Parse(Utility.Attribute(_Node, "speed"));
            _Emitter.distance = int.Parse(Utility.Attribute(_Node, "distance"));
            foreach (XMLNode _MouthNode in _Node.GetNodeList("mouth"))
            {
                MouthData _Mouth = new MouthData();
                _Mouth.id = int.Parse(Utility.Attribute(_MouthNode, "id"));
                _Mouth.angle = int.Parse(Utility.Attribute(_MouthNode, "angle"));
                _Mouth.x = int.Parse(Utility.Attribute(_MouthNode, "x"));
                _Mouth.y = int.Parse(Utility.Attribute(_MouthNode, "y"));
                _Emitter.mouths.Add(_Mouth);
            }
            // The indexer lets a later emitter with the same id replace an earlier one.
            mEmitters[_Emitter.id] = _Emitter;
        }
        return true;
    }

    /// <summary>
    /// 技能的发射器事件: 从角色的每个发射口发出子弹, 技能有追踪目标时子弹追着目标
    /// 没有这个发射器时返回false
    /// </summary>
    public bool AddEmitter(ActorSkill iSkill, int iComboIndex, RoleController iRole, int iTableID, int iEmitterId)
    {
        // Returns false only for an unknown table id or a null role; every mouth then gets a
        // bullet under the same iEmitterId.
        EmitterData _Emitter = GetEmitterData(iTableID);
        if (_Emitter == null || iRole == null)
        {
            return false;
        }
        Transform _Follow = null;
        // Homing applies only when the skill names a follow type and a battle exists; a null
        // target leaves the bullets flying straight.
        if (iSkill != null && iSkill.FollowType != e_type_emitter_target.None && GameWorld.GlobalBattle != null)
        {
            RoleController _Target = GameWorld.GlobalBattle.GetEmitterFollowTarget(iRole.gameActor, iSkill.FollowType);
            _Follow = _Target != null ? _Target.transform : null;
        }
        Transform _Transform = iRole.transform;
        foreach (MouthData _Mouth in _Emitter.mouths)
        {
            // The mouth offset is converted to Unity units and rotated by the role's rotation, so
            // mouths stay fixed relative to the role's facing.
            Vector3 _Position = _Transform.position + _Transform.rotation * new ServerPoint(_Mouth.x, _Mouth.y).UnityPosition;
            // Example: a mouth angle of 90 on a role facing +z sends the bullet toward +x.
            Quaternion _Rotation = _Transform.rotation * Quaternion.Euler(0, _Mouth.angle, 0);
            CreateBullet(_Emitter, iEmitterId, _Mouth.id, _Position, _Rotation, 0, _Follow);
        }
        return true;
    }

    /// <summary>
    /// 服务器通知产生子弹: 客户端已经产生过的不再产生
    /// </summary>
    public void ServerNotifyAddEmitter(GameActor iActor, int iTableID, int iEmitterId, EmitterCreate iBullet)
    {
        // The server may announce a bullet the client already made from the same emitter id and
        // mouth; that key is found here and the notice is ignored.
        if (mBullets.ContainsKey(GetKey(iEmitterId, iBullet.mouthId)))
        {
            return;
        }
        EmitterData _Emitter = GetEmitterData(iTableID);
        if (_Emitter == null)
        {
            Debug.LogError("fly_emitter 没有发射器 " + iTableID);
            return;
        }
        Transform _Follow = null;
        // The follow target comes from the notice's target through the battle's actor lookup; a
        // missing actor or object leaves it straight-flying.
        if (iBullet.target != null && GameWorld.GlobalBattle != null && GameWorld.GlobalBattleManager != null)
        {
            RoleController _Target = GameWorld.GlobalBattleManager.GetAcotrGameObject(GameWorld.GlobalBattle.GetGameActorByTarget(iBullet.target));
            _Follow = _Target != null ? _Target.transform : null;
        }
        // The spawn point comes from the notice's position when one is given. Otherwise it is the
        // actor's current object position, and failing that the origin.
        Vector3 _Position = iBullet.position != null ? new ServerPoint(iBullet.position).UnityPosition : Vector3.zero;
        if (iBullet.position == null && GameWorld.GlobalBattleManager != null)
        {
            RoleController _Role = GameWorld.GlobalBattleManager.GetAcotrGameObject(iActor);
            _Position = _Role != null ? _Role.transform.position : _Position;
        }
        // triggerTime is in milliseconds and becomes the launch delay in seconds, so 250 gives
        // 0.25 s.
        CreateBullet(_Emitter, iEmitterId, iBullet.mouthId, _Position, new ServerAngle(iBullet.angle).rotation, iBullet.triggerTime / 1000f, _Follow);
    }

    /// <summary>
    /// 服务器通知子弹命中, iDestroy为true时子弹消失
    /// </summary>
    public void ServerNotifyBulletHit(int iEmitterId, int iMouthId, int iBulletIndex, bool iDestroy)
    {
        // A hit without iDestroy leaves the bullet flying; iBulletIndex is not used.
        if (iDestroy)
        {
            RemoveBullet(GetKey(iEmitterId, iMouthId));
        }
    }

    /// <summary>
    /// An unknown key is ignored. This is called by bullets on reaching their range and by server
    /// hit notices.
    /// </summary>
    public void RemoveBullet(long iKey)
    {
        FlyBullet _Bullet;
        if (!mBullets.TryGetValue(iKey, out _Bullet))
        {
            return;
        }
        mBullets.Remove(iKey);
        // The entry is removed first; a bullet Unity already reports destroyed is only dropped
        // from the map.
        if (_Bullet != null)
        {
            Singleton<AssetManager>.Instance.Destroy(_Bullet.gameObject);
        }
    }

    private void CreateBullet(EmitterData iEmitter, int iEmitterId, int iMouthId, Vector3 iPosition, Quaternion iRotation, float iDelay, Transform iFollow)
    {
        long _Key = GetKey(iEmitterId, iMouthId);
        // Clearing the key first means a repeat for the same emitter id and mouth replaces the old
        // bullet, so one key never maps to two objects.
        RemoveBullet(_Key);
        GameObject _Object = null;
        if (Singleton<AssetManager>.Instance.GetAssetInfo(iEmitter.assetID) != null)
        {
            _Object = Singleton<AssetManager>.Instance.Acquire(iEmitter.assetID);
        }
        if (_Object == null)
        {
            // Without a usable asset an empty object still carries the bullet, so its flight and
            // removal work with nothing visible.
            _Object = new GameObject("FlyBullet");
        }
        _Object.transform.position = iPosition;
        _Object.transform.rotation = iRotation;
        FlyBullet _Bullet = Utility.AddComponent<FlyBullet>(_Object);
        // The division by 100 turns server units into Unity units: speed 1500 becomes 15 units per
        // second, and distance 800 becomes 8 units.
        _Bullet.Launch(_Key, iEmitter.speed / 100f, iEmitter.distance / 100f, iDelay, iFollow);
        mBullets[_Key] = _Bullet;
    }

    private static long GetKey(int iEmitterId, int iMouthId)
    {
        // The emitter id fills the high 32 bits and the mouth id the low 32 bits. Example: emitter
        // 5 and mouth 2 give 21474836482. The uint cast stops a negative mouth id from
        // sign-extending into the emitter bits.
        return ((long)iEmitterId << 32) | (uint)iMouthId;
    }
}
