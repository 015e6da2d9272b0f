/*
 * Turns on-screen joystick and button callbacks into motion: for a live, unlocked player
 * controller, inputs push its rigidbody, turn its body and pitch its ViewPoint; with no
 * controller, or for many inputs a locked one, they pan and turn the follow camera instead. The
 * saved "Joy" preference picks which joystick UI group is shown and which one receives Init,
 * lockState and boom calls. MoveSeeker only stores velocities, which FixedUpdate re-applies every
 * physics step until MoveEnd or the next MoveSeeker call clears them. Lock freezes or frees the
 * player and switches the controller mode through setController. setControllerDis hides Joy2
 * briefly before restoring the stored JoyMode.
 */
using Game;
using Game.UI;
using UnityEngine;

namespace lanbevio
{
    public class JoystickConnecter : MonoBehaviour
    {
        /// <summary>
        /// When this is null, the movement and view methods drive _FollowCamera instead. While its
        /// Lock is set, Move, MoveSeeker, Rote, CameraUp and CameraDown also fall through to the
        /// camera.
        /// </summary>
        public Player_Controller _PlayerController;
        /// <summary>
        /// Filled from Camera.main by Move, MoveSeeker or Rote when missing; Lock and the crouch
        /// methods write its Target and Low.
        /// </summary>
        public FollowCamera _FollowCamera;
        /// <summary>
        /// Joystick UI groups. setController shows Joy1 for preference 1, Joy2 for 2 to 4 and Joy3
        /// otherwise; init, jLock and jBoomb call Joy3 for 0, Joy1 for 1 and Joy2 for any other
        /// value.
        /// </summary>
        public GameObject Joy1;
        public GameObject Joy2;
        public GameObject Joy3;

        public GameObject Rote2;
        public GameObject Rote3;

        public GameObject Move2;
        public GameObject Move4;

        public ETCButton LockButton2;

        public GameObject UD22;

        public Sprite lock1;
        public Sprite lock2;
        public AudioSource AS;

        /// <summary>
        /// Last mode given to setController; resetController replays it, and Rote compares it with
        /// ControllerType.Attack to pick the turn rate.
        /// </summary>
        public int JoyMode = 0;

        /// <summary>
        /// Both are shown only when a player controller exists and its team is not red; their press
        /// events call MoveRbLeft and MoveRbRight.
        /// </summary>
        public GameObject HideLeftGameObject;
        public GameObject HideRightGameObject;

        /// <summary>
        /// 0.6 while the player's addSpeed is positive, else 0; recomputed on every Move or
        /// MoveSeeker call and added to both move and turn speed.
        /// </summary>
        private float speedBonus = 0;
        /// <summary>
        /// Per-physics-step velocity changes set by MoveSeeker and consumed by FixedUpdate; they
        /// stay in effect between joystick events until MoveEnd or a new MoveSeeker call zeroes
        /// them.
        /// </summary>
        private Vector3 strafeVelocity;
        private Vector3 forwardVelocity;

        void Awake()
        {
            // The left hide button rotates the model only on press events, and the right hide
            // button is wired the same way.
            EventTriggerListener.Get(HideLeftGameObject).onPress = OnLeftButtonOnPointerDown;
            EventTriggerListener.Get(HideRightGameObject).onPress = OnRightButtonOnPointerDown;
        }

        /// <summary>
        /// Acts only when the pressed object is the left hide button itself, so each press event
        /// turns the model one degree left.
        /// </summary>
        void OnLeftButtonOnPointerDown(GameObject go)
        {
            if (go == HideLeftGameObject)
            {
                MoveRbLeft();
            }
        }

        /// <summary>
        /// Mirror of the left handler: turns the model right once per press event on the right hide
        /// button.
        /// </summary>
        void OnRightButtonOnPointerDown(GameObject go)
        {
            if (go == HideRightGameObject)
            {
                MoveRbRight();
            }
        }

        /// <summary>
        /// Hides Joy2 and zeroes all input axes so a held stick value does not carry over. Then 0.3
        /// s later resetController calls setController with the stored JoyMode to show the
        /// preferred group again. Invoke finds the method by its name string, so renaming
        /// resetController breaks this without a compile error.
        /// </summary>
        public void setControllerDis()
        {
            Joy2.SetActive(false);
            Input.ResetInputAxes();
            Invoke("resetController", 0.3f);
        }

        /// <summary>
        /// Runs from the Invoke in setControllerDis; the mode comes from JoyMode, set by the last
        /// setController call.
        /// </summary>
        void resetController()
        {
            setController(JoyMode);
        }

        //设置摇杆类型
        public void setController(int i)
        {
            // Hide buttons appear only for a non-red player; with no player controller both are
            // hidden as well.
            if (_PlayerController)
            {
                if (_PlayerController.PCTeam == PunTeams.Team.red)
                {
                    this.HideLeftGameObject.SetActive(false);
                    this.HideRightGameObject.SetActive(false);
                }
                else
                {
                    this.HideLeftGameObject.SetActive(true);
                    this.HideRightGameObject.SetActive(true);
                }
            }
            else
            {
                this.HideLeftGameObject.SetActive(false);
                this.HideRightGameObject.SetActive(false);
            }
            // Stored before init so a later resetController reapplies the same mode.
            JoyMode = i;
            // The preference defaults to 0 when unset, which falls to the last branch and shows
            // Joy3; values 2, 3 and 4 all show Joy2 with identical settings.
            int joyId = PlayerPrefs.GetInt("Joy", 0);
            if (joyId == 1)
            {
                Joy1.SetActive(true);
                Joy2.SetActive(false);
                Joy3.SetActive(false);
            }
            else if (joyId == 2)
            {
                Joy1.SetActive(false);
                Joy3.SetActive(false);
                Joy2.SetActive(true);
            }
            else if (joyId == 3)
            {
                Joy1.SetActive(false);
                Joy3.SetActive(false);
                Joy2.SetActive(true);
            }
            else if (joyId == 4)
            {
                Joy1.SetActive(false);
                Joy3.SetActive(false);
                Joy2.SetActive(true);
            }
            else
            {
                Joy1.SetActive(false);
                Joy2.SetActive(false);
                Joy3.SetActive(true);
            }
            // init reads the preference again and passes the mode to Init on the matching group's
            // component.
            init(i);
        }

        //移动
        public void Move(Vector2 vec)
        {
            // A locked player sends the input to the camera branch. An unlocked but dead player
            // gets no motion, and the camera is not moved either.
            if (_PlayerController && !_PlayerController.Lock)
            {
                if (_PlayerController.Alive)
                {
                    if (_PlayerController.addSpeed > 0)
                    {
                        speedBonus = 0.6f;
                    }
                    else
                    {
                        speedBonus = 0;
                    }
                    // One VelocityChange impulse per call along the body's forward with its height
                    // dropped, scaled by vec.y. Example: move_speed 1, positive addSpeed, lowSpeed
                    // 0.2 and vec.y 0.5 give (1 + 0.6 - 0.2) * 0.5 = 0.7 added to velocity.
                    _PlayerController.rb.AddForce(new Vector3(_PlayerController.transform.forward.x, 0, _PlayerController.transform.forward.z).normalized * ((_PlayerController.move_speed + speedBonus - _PlayerController.lowSpeed) * vec.y), ForceMode.VelocityChange);
                    // Yaw in degrees about the body's up axis; vec.x 0.5 with rote_speed 3 and no
                    // bonus turns 1.5 degrees per call.
                    _PlayerController.transform.Rotate(_PlayerController.transform.up * (vec.x * (_PlayerController.rote_speed + speedBonus)));
                    // Only switches the walk animation on; nothing here sets it back, MoveEnd
                    // writes 0.
                    if (vec.y != 0)
                    {
                        _PlayerController.ani.SetFloat("Speed", 1);
                    }
                }
            }
            else if (_FollowCamera)
            {
                // Free camera: each unit of vec.x adds 2 degrees of yaw and each unit of vec.y
                // moves 0.3 along the flattened forward. That forward is not normalized, so a
                // steeply pitched camera moves less. Roll is forced to 0 while pitch is kept.
                float roty = _FollowCamera.transform.rotation.eulerAngles.y + vec.x * 2;
                _FollowCamera.transform.position = _FollowCamera.transform.position + new Vector3(_FollowCamera.transform.forward.x, 0, _FollowCamera.transform.forward.z) * vec.y * 0.3f;
                _FollowCamera.transform.rotation = Quaternion.Euler(new Vector3(_FollowCamera.transform.rotation.eulerAngles.x, roty, 0));
            }
            else if (_FollowCamera == null)
            {
                // Only fetches the camera; nothing moves on this call.
                _FollowCamera = Camera.main.GetComponent<FollowCamera>();
            }
        }

        /// <summary>
        /// Moves relative to the view point, strafing on x. The velocity is stored in strafeVelocity and forwardVelocity and
        /// applied in FixedUpdate, so it keeps acting until MoveEnd clears it.
        /// </summary>
        public void MoveSeeker(Vector2 vec)
        {
            // Cleared first so a call that does not reach the player branch (locked, dead, no
            // controller) leaves FixedUpdate with nothing to apply.
            forwardVelocity = Vector3.zero;
            strafeVelocity = Vector3.zero;

            if (_PlayerController && !_PlayerController.Lock)
            {
                if (_PlayerController.Alive)
                {
                    if (_PlayerController.addSpeed > 0)
                    {
                        speedBonus = 0.6f;
                    }
                    else
                    {
                        speedBonus = 0;
                    }
                    // Forward and right come from ViewPoint rather than the body, flattened and
                    // normalized so pitching the view neither tilts nor slows the movement.
                    Vector3 flatForward = new Vector3(_PlayerController.ViewPoint.forward.x, 0, _PlayerController.ViewPoint.forward.z).normalized;
                    Vector3 forwardMove = flatForward * ((_PlayerController.move_speed + speedBonus - _PlayerController.lowSpeed) * vec.y);
                    // Same speed scale as forward, times vec.x; with scale 1 and vec (1, 1) the
                    // two orthogonal parts combine to about 1.41 per physics step.
                    Vector3 strafeMove = new Vector3(_PlayerController.ViewPoint.right.x, 0, _PlayerController.ViewPoint.right.z).normalized * ((_PlayerController.move_speed + speedBonus - _PlayerController.lowSpeed) * vec.x);
                    strafeVelocity = strafeMove;
                    forwardVelocity = forwardMove;
                    // The walk animation turns on for any non-zero axis.
                    if (vec.y != 0 || vec.x != 0)
                    {
                        _PlayerController.ani.SetFloat("Speed", 1);
                    }
                }
            }
            else if (_FollowCamera)
            {
                // The camera pans 0.3 per unit on each flattened axis and keeps its rotation.
                _FollowCamera.transform.position = _FollowCamera.transform.position + new Vector3(_FollowCamera.transform.forward.x, 0, _FollowCamera.transform.forward.z) * vec.y * 0.3f;
                _FollowCamera.transform.position = _FollowCamera.transform.position + new Vector3(_FollowCamera.transform.right.x, 0, _FollowCamera.transform.right.z) * vec.x * 0.3f;
            }
            else if (_FollowCamera == null)
            {
                _FollowCamera = Camera.main.GetComponent<FollowCamera>();
            }
        }

        //方向
        public void Rote(Vector2 vec)
        {
            float vy = vec.y;
            float vx = vec.x;
            // Each axis is clamped to ±6.5, so one call never turns more than 6.5 degrees of
            // pitch, or 6.5 of yaw before the yaw multiplier.
            if (vy > 6.5f)
            {
                vy = 6.5f;
            }
            else if (vy < -6.5f)
            {
                vy = -6.5f;
            }
            if (vx > 6.5f)
            {
                vx = 6.5f;
            }
            else if (vx < -6.5f)
            {
                vx = -6.5f;
            }
            if (_PlayerController && !_PlayerController.Lock)
            {
                if (_PlayerController.PCTeam == PunTeams.Team.red)
                {
                    if (vy > 0)
                    {
                        // Euler x wraps into 0 to 360, so the allowed red-team pitch is the band
                        // above 300 together with below 49.9; positive vy lowers the angle.
                        // Outside the band the view is eased back toward 300.1 by a fixedDeltaTime
                        // * 5 fraction. Example: x 303 with vy 6.5 becomes 296.5, and the next
                        // positive call finds it outside and lerps toward 300.1.
                        if (_PlayerController.ViewPoint.rotation.eulerAngles.x > 300 || _PlayerController.ViewPoint.rotation.eulerAngles.x < 49.9f)
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Euler(new Vector3(_PlayerController.ViewPoint.rotation.eulerAngles.x - vy, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z));
                        }
                        else
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Lerp(_PlayerController.ViewPoint.rotation, Quaternion.Euler(new Vector3(300.1f, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z)), Time.fixedDeltaTime*5);
                        }
                    }
                    else if (vy < 0)
                    {
                        // Negative vy raises the angle while it is below 50 or above 300.1;
                        // otherwise the view eases toward 49.9. As at the upper edge, it can
                        // overshoot by one clamped step before being pulled back.
                        if (_PlayerController.ViewPoint.rotation.eulerAngles.x < 50 || _PlayerController.ViewPoint.rotation.eulerAngles.x > 300.1f)
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Euler(new Vector3(_PlayerController.ViewPoint.rotation.eulerAngles.x - vy, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z));
                        }
                        else
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Lerp(_PlayerController.ViewPoint.rotation, Quaternion.Euler(new Vector3(49.9f, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z)), Time.fixedDeltaTime*5);
                        }
                    }
                    // Body yaw is 2 degrees per unit in Attack mode and 1.75 otherwise; a full 6.5
                    // gives 13 or about 11.4 degrees per call.
                    if (JoyMode == ControllerType.Attack)
                    {
                        _PlayerController.transform.Rotate(_PlayerController.transform.up * (vx * 2));
                    }
                    else
                    {
                        _PlayerController.transform.Rotate(_PlayerController.transform.up * (vx * 1.75f));
                    }
                }
                else
                {
                    if (vy > 0)
                    {
                        // Non-red pitch runs between about 10 and 60 degrees with no wrap-around
                        // band: upward steps need x above 10, else the view eases toward 10.1.
                        if (_PlayerController.ViewPoint.rotation.eulerAngles.x > 10)
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Euler(new Vector3(_PlayerController.ViewPoint.rotation.eulerAngles.x - vy, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z));
                        }
                        else
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Lerp(_PlayerController.ViewPoint.rotation, Quaternion.Euler(new Vector3(10.1f, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z)), Time.fixedDeltaTime*5);
                        }
                    }
                    else if (vy < 0)
                    {
                        // Downward steps need x below 60, else the view eases toward 59.9.
                        if (_PlayerController.ViewPoint.rotation.eulerAngles.x < 60)
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Euler(new Vector3(_PlayerController.ViewPoint.rotation.eulerAngles.x - vy, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z));
                        }
                        else
                        {
                            _PlayerController.ViewPoint.rotation = Quaternion.Lerp(_PlayerController.ViewPoint.rotation, Quaternion.Euler(new Vector3(59.9f, _PlayerController.ViewPoint.rotation.eulerAngles.y, _PlayerController.ViewPoint.rotation.eulerAngles.z)), Time.fixedDeltaTime*5);
                        }
                    }
                    // With preference 0, the yaw orbits the ViewPoint around the rigidbody's
                    // position about world up, leaving the body's facing unchanged. Other
                    // preferences turn the body as the red team does.
                    int joyId = PlayerPrefs.GetInt("Joy", 0);
                    if (joyId == 0)
                    {
                        _PlayerController.ViewPoint.RotateAround(_PlayerController.rb.transform.position, Vector3.up, vx);
                    }
                    else
                    {
                        if (JoyMode == ControllerType.Attack)
                        {
                            _PlayerController.transform.Rotate(_PlayerController.transform.up * (vx * 2));
                        }
                        else
                        {
                            _PlayerController.transform.Rotate(_PlayerController.transform.up * (vx * 1.75f));
                        }
                    }
                }
            }
            else if (_FollowCamera)
            {
                // Free camera: 2 degrees of yaw and 1.5 degrees of pitch per unit, with roll reset
                // to 0.
                float roty = _FollowCamera.transform.rotation.eulerAngles.y + vx * 2;
                float rotx = _FollowCamera.transform.rotation.eulerAngles.x - vy*1.5f;
                _FollowCamera.transform.rotation = Quaternion.Euler(new Vector3(rotx, roty, 0));
            }
            else if (_FollowCamera == null)
            {
                _FollowCamera = Camera.main.GetComponent<FollowCamera>();
            }
        }

        //停止
        public void MoveEnd()
        {
            // Clears the stored velocities so FixedUpdate stops pushing. It then zeroes the whole
            // rigidbody velocity, vertical part included, and stops the walk animation.
            if (_PlayerController != null)
            {
                forwardVelocity = Vector3.zero;
                strafeVelocity = Vector3.zero;
                _PlayerController.ani.SetFloat("Speed", 0);
                _PlayerController.rb.velocity = Vector3.zero;
            }
        }

        //跳
        public void Jump()
        {
            // timejump works as a cooldown: a jump only starts at or below 0 and sets it to 1.5,
            // so the next jump waits until other code lowers it.
            if (_PlayerController && _PlayerController.timejump <= 0)
            {
                _PlayerController.timejump = 1.5f;
                // Upward velocity change of 7 - lowSpeed * 3; lowSpeed 0.5 gives 5.5.
                _PlayerController.rb.AddForce(_PlayerController.transform.up * (7 - _PlayerController.lowSpeed * 3), ForceMode.VelocityChange);
                SoundManager.SM.PlayAudio(SoundManager.SM.Jump);
            }
        }

        /// <summary>
        /// The stored velocities are added as VelocityChange on every physics step, so a held stick
        /// keeps adding to the velocity rather than setting it.
        /// </summary>
        private void FixedUpdate()
        {
            if (_PlayerController != null)
            {
                if (_PlayerController.rb != null)
                {
                    _PlayerController.rb.AddForce(strafeVelocity, ForceMode.VelocityChange);
                    _PlayerController.rb.AddForce(forwardVelocity, ForceMode.VelocityChange);
                }
                if (GameManager.GM.MM.Type == 2 || GameManager.GM.MM.Type == 5 || GameManager.GM.MM.Type == 7 || GameManager.GM.MM.Type == 8 || GameManager.GM.MM.Type == 9 || GameManager.GM.MM.Type == 12 || GameManager.GM.MM.Type == 13 || GameManager.GM.MM.Type == 14)
                {
                    if (_PlayerController.transform.position.y > 5)
                    {
                    }
                }
                else
                {
                    if (_PlayerController.transform.position.y > 3.5f)
                    {
                    }
                }
                if (GameManager.GM.MM.Type == 4)
                {
                    if (_PlayerController.transform.position.y < -6)
                    {
                    }
                }
                else if (GameManager.GM.MM.Type == 14)
                {
                    if (_PlayerController.transform.position.y < -2)
                    {
                    }
                }
                else
                {
                    if (_PlayerController.transform.position.y < -1)
                    {
                    }
                }
            }
        }
        //炸弹
        public void Boom()
        {
            // Uses the game manager's team, not the controller's PCTeam, so only a red local team
            // can trigger it.
            if (_PlayerController && GameManager.GM.Team == PunTeams.Team.red)
            {
                _PlayerController.HitBoom();
            }
        }

        public void Right()
        {
            // For a live player that is locked, the follow camera slides right by fixedDeltaTime *
            // 8 per call (0.16 at a 0.02 step). Otherwise the body gets a sideways impulse of
            // move_speed, with no speed bonus or lowSpeed reduction. A dead player does nothing.
            if (_PlayerController)
            {
                if (_PlayerController.Alive)
                {
                    if (_PlayerController.Lock)
                    {
                        _FollowCamera.transform.position = _FollowCamera.transform.position + _FollowCamera.transform.right * Time.fixedDeltaTime * 8;
                    }
                    else
                    {
                        _PlayerController.rb.AddForce(_PlayerController.transform.right.normalized * _PlayerController.move_speed, ForceMode.VelocityChange);
                        _PlayerController.ani.SetFloat("Speed", 1);
                    }
                }
            }
            else if (_FollowCamera)
            {
                _FollowCamera.transform.position = _FollowCamera.transform.position + _FollowCamera.transform.right * Time.fixedDeltaTime * 8;
            }
        }

        public void Left()
        {
            // Mirror of Right, with the direction negated.
            if (_PlayerController)
            {
                if (_PlayerController.Alive)
                {
                    if (_PlayerController.Lock)
                    {
                        _FollowCamera.transform.position = _FollowCamera.transform.position - _FollowCamera.transform.right * Time.fixedDeltaTime * 8;
                    }
                    else
                    {
                        _PlayerController.rb.AddForce(_PlayerController.transform.right.normalized * _PlayerController.move_speed * -1, ForceMode.VelocityChange);
                        _PlayerController.ani.SetFloat("Speed", 1);
                    }
                }
            }
            else if (_FollowCamera)
            {
                _FollowCamera.transform.position = _FollowCamera.transform.position - _FollowCamera.transform.right * Time.fixedDeltaTime * 8;
            }
        }
        //向上
        public void CameraUp()
        {
            // ViewPoint rises by fixedDeltaTime * 8 per call while below world height 30. The
            // check comes before the step, so it can end up to one step above 30.
            if (_PlayerController && !_PlayerController.Lock)
            {
                if (_PlayerController.ViewPoint.position.y < 30)
                {
                    _PlayerController.ViewPoint.position = new Vector3(_PlayerController.ViewPoint.position.x, _PlayerController.ViewPoint.position.y + Time.fixedDeltaTime * 8, _PlayerController.ViewPoint.position.z);
                }
            }
            else if (_FollowCamera)
            {
                if (_FollowCamera.transform.position.y < 30)
                {
                    _FollowCamera.transform.position = new Vector3(_FollowCamera.transform.position.x, _FollowCamera.transform.position.y + Time.fixedDeltaTime * 8, _FollowCamera.transform.position.z);
                }
            }
        }
        //向下
        public void CameraDown()
        {
            if (_PlayerController && !_PlayerController.Lock)
            {
                // ViewPoint is kept above body height + 1, checked before the step, so it can dip
                // up to one step below that floor.
                if (_PlayerController.ViewPoint.position.y > _PlayerController.transform.position.y + 1)
                {
                    _PlayerController.ViewPoint.position = new Vector3(_PlayerController.ViewPoint.position.x, _PlayerController.ViewPoint.position.y - Time.fixedDeltaTime * 8, _PlayerController.ViewPoint.position.z);
                }
            }
            else if (_FollowCamera)
            {
                // The free camera's floor depends on map type: -4.5 for type 4, 0.5 otherwise.
                // Example: at 0.6 with a 0.02 step it drops to 0.44 and then stops.
                if (GameManager.GM.MM.Type == 4)
                {
                    if (_FollowCamera.transform.position.y > -4.5f)
                    {
                        _FollowCamera.transform.position = new Vector3(_FollowCamera.transform.position.x, _FollowCamera.transform.position.y - Time.fixedDeltaTime * 8, _FollowCamera.transform.position.z);
                    }
                }
                else
                {
                    if (_FollowCamera.transform.position.y > 0.5f)
                    {
                        _FollowCamera.transform.position = new Vector3(_FollowCamera.transform.position.x, _FollowCamera.transform.position.y - Time.fixedDeltaTime * 8, _FollowCamera.transform.position.z);
                    }
                }
            }
        }
        //下蹲

        public void Low2()
        {
            // Red team only: toggles the controller's Low flag and the camera's Low offset
            // together, between 0 and -1.75.
            if (_PlayerController && _PlayerController.PCTeam == PunTeams.Team.red)
            {
                if (_PlayerController.Low)
                {
                    _FollowCamera.Low = 0;
                    _PlayerController.Low = false;
                }
                else
                {
                    _FollowCamera.Low = -1.75f;
                    _PlayerController.Low = true;
                }
            }
        }

        public void Low()
        {
            // Low and Lowd set only the camera offset, as a press and release pair, and leave the
            // controller's Low flag as it is.
            if (_PlayerController && _PlayerController.Alive)
            {
                _FollowCamera.Low = -1.75f;
            }
        }
        public void Lowd()
        {
            if (_PlayerController && _PlayerController.Alive)
            {
                _FollowCamera.Low = 0;
            }
        }
        //上锁
        public void Lock()
        {
            // Blue team and live player only. Unlocking restores physics, calls lockState(true) on
            // the joystick group, makes the camera follow ViewPoint, applies GameManager.GM.shader
            // and switches to mode 2. Locking makes the body kinematic, clears the camera target,
            // sets mode 3 and applies originshader. While locked, Move, MoveSeeker and Rote steer
            // the camera instead.
            if (_PlayerController && _PlayerController.Alive && _PlayerController.PCTeam == PunTeams.Team.blue)
            {
                if (_PlayerController.Lock)
                {
                    _PlayerController.Lock = false;
                    _PlayerController.rb.isKinematic = false;
                    jLock(true);
                    _FollowCamera.Target = _PlayerController.ViewPoint;
                    if (_PlayerController.MR != null)
                    {
                        _PlayerController.MR.material.shader = GameManager.GM.shader;
                    }
                    GameManager.GM.JC.setController(2);
                    SoundManager.SM.PlayAudio(SoundManager.SM.Lockoff);
                }
                else
                {
                    jLock(false);
                    _PlayerController.Lock = true;
                    _PlayerController.rb.isKinematic = true;
                    _FollowCamera.Target = null;
                    GameManager.GM.JC.setController(3);
                    SoundManager.SM.PlayAudio(SoundManager.SM.Lock);
                    if (_PlayerController.MR != null)
                    {
                        _PlayerController.MR.material.shader = GameManager.GM.originshader;
                    }
                }
            }
        }

        //按压视图上
        public void ViewUp()
        {
            // Steps pitch by 1 degree per call. The red team steps up while the target's x is
            // above 330 or at most 35, so upward travel stops at 330. Others stop at 1; with no
            // camera target, the camera's own transform is turned.
            if (_PlayerController)
            {
                if (_PlayerController.PCTeam == PunTeams.Team.red)
                {
                    if (GameManager.GM.fcamera.Target.rotation.eulerAngles.x > 330 || GameManager.GM.fcamera.Target.rotation.eulerAngles.x <= 35)//330 35
                    {
                        GameManager.GM.fcamera.Target.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.Target.rotation.eulerAngles.x - 1, GameManager.GM.fcamera.Target.rotation.eulerAngles.y, GameManager.GM.fcamera.Target.rotation.eulerAngles.z));
                    }
                }
                else
                {
                    if (GameManager.GM.fcamera.Target != null)
                    {
                        if (GameManager.GM.fcamera.Target.rotation.eulerAngles.x > 1)
                        {
                            GameManager.GM.fcamera.Target.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.Target.rotation.eulerAngles.x - 1, GameManager.GM.fcamera.Target.rotation.eulerAngles.y, GameManager.GM.fcamera.Target.rotation.eulerAngles.z));
                        }
                    }
                    else
                    {
                        if (GameManager.GM.fcamera.transform.rotation.eulerAngles.x > 1)
                        {
                            GameManager.GM.fcamera.transform.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.transform.rotation.eulerAngles.x - 1, GameManager.GM.fcamera.transform.rotation.eulerAngles.y, GameManager.GM.fcamera.transform.rotation.eulerAngles.z));
                        }
                    }
                }
            }
            else if (_FollowCamera)
            {
                if (GameManager.GM.fcamera.transform.rotation.eulerAngles.x > 1)
                {
                    GameManager.GM.fcamera.transform.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.transform.rotation.eulerAngles.x - 1, GameManager.GM.fcamera.transform.rotation.eulerAngles.y, GameManager.GM.fcamera.transform.rotation.eulerAngles.z));
                }
            }
        }
        //按压视图下
        public void ViewDown()
        {
            // The red team steps down while x is below 30 or at least 325, stopping at 30. Others
            // stop at 60, again turning the camera itself when it has no target.
            if (_PlayerController)
            {
                if (_PlayerController.PCTeam == PunTeams.Team.red)
                {
                    if (GameManager.GM.fcamera.Target.rotation.eulerAngles.x < 30 || GameManager.GM.fcamera.Target.rotation.eulerAngles.x >= 325)//325
                    {
                        GameManager.GM.fcamera.Target.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.Target.rotation.eulerAngles.x + 1, GameManager.GM.fcamera.Target.rotation.eulerAngles.y, GameManager.GM.fcamera.Target.rotation.eulerAngles.z));
                    }
                }
                else
                {
                    if (GameManager.GM.fcamera.Target != null)
                    {
                        if (GameManager.GM.fcamera.Target.rotation.eulerAngles.x < 60)
                        {
                            GameManager.GM.fcamera.Target.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.Target.rotation.eulerAngles.x + 1, GameManager.GM.fcamera.Target.rotation.eulerAngles.y, GameManager.GM.fcamera.Target.rotation.eulerAngles.z));
                        }
                    }
                    else
                    {
                        if (GameManager.GM.fcamera.transform.rotation.eulerAngles.x < 60)
                        {
                            GameManager.GM.fcamera.transform.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.transform.rotation.eulerAngles.x + 1, GameManager.GM.fcamera.transform.rotation.eulerAngles.y, GameManager.GM.fcamera.transform.rotation.eulerAngles.z));
                        }
                    }
                }
            }
            else if (_FollowCamera)
            {
                if (GameManager.GM.fcamera.transform.rotation.eulerAngles.x < 60)
                {
                    GameManager.GM.fcamera.transform.rotation = Quaternion.Euler(new Vector3(GameManager.GM.fcamera.transform.rotation.eulerAngles.x + 1, GameManager.GM.fcamera.transform.rotation.eulerAngles.y, GameManager.GM.fcamera.transform.rotation.eulerAngles.z));
                }
            }
        }

        public void Viewd()
        {

        }
        public void MoveRbRight()
        {
            // Turns the model by only 1 degree per call, from HideRootGameObject's local angles,
            // so the turns add up under the body's own rotation.
            if (_PlayerController.HideRootGameObject && !_PlayerController.Lock)
            {
                // Scans only the direct children of the player's transform; every child named
                // "ModelRoot" gets the rotation.
                for (int i = 0; i < _PlayerController.transform.childCount; i++)
                {
                    Transform t = _PlayerController.transform.GetChild(i);
                    if (t.name == "ModelRoot")
                    {
                        t.localRotation = Quaternion.Euler(new Vector3(_PlayerController.HideRootGameObject.transform.localRotation.eulerAngles.x, _PlayerController.HideRootGameObject.transform.localRotation.eulerAngles.y + 1, _PlayerController.HideRootGameObject.transform.localRotation.eulerAngles.z));

                    }
                }
            }
        }

        public void MoveRbLeft()
        {
            // Mirror of MoveRbRight, taking 1 degree off the yaw.
            if (_PlayerController.HideRootGameObject && !_PlayerController.Lock)
            {
                for (int i = 0; i < _PlayerController.transform.childCount; i++)
                {
                    Transform t = _PlayerController.transform.GetChild(i);
                    if (t.name == "ModelRoot")
                    {
                        t.localRotation = Quaternion.Euler(new Vector3(_PlayerController.HideRootGameObject.transform.localRotation.eulerAngles.x, _PlayerController.HideRootGameObject.transform.localRotation.eulerAngles.y - 1, _PlayerController.HideRootGameObject.transform.localRotation.eulerAngles.z));

                    }
                }
            }
        }

        /// <summary>
        /// Looks up the group component on each call; preference 0 routes to Joy3, 1 to Joy1, and
        /// any other value to Joy2.
        /// </summary>
        void init(int i)
        {
            int joyId = PlayerPrefs.GetInt("Joy", 0);
            if (joyId == 0)
            {
                Joy3.GetComponent<JoySetUIGroup3>().Init(i);
            }
            else if (joyId == 1)
            {
                Joy1.GetComponent<JoySetUIGroup1>().Init(i);
            }
            else
            {
                Joy2.GetComponent<JoySetUIGroup2>().Init(i);
            }
        }

        /// <summary>
        /// Same routing as init; Lock passes true when unlocking and false when locking.
        /// </summary>
        void jLock(bool block)
        {
            int joyId = PlayerPrefs.GetInt("Joy", 0);
            if (joyId == 0)
            {
                Joy3.GetComponent<JoySetUIGroup3>().lockState(block);
            }
            else if (joyId == 1)
            {
                Joy1.GetComponent<JoySetUIGroup1>().lockState(block);
            }
            else
            {
                Joy2.GetComponent<JoySetUIGroup2>().lockState(block);
            }
        }

        /// <summary>
        /// Public entry with the same routing as init, forwarding the flag to the group's boom.
        /// </summary>
        public void jBoomb(bool bboomb)
        {
            int joyId = PlayerPrefs.GetInt("Joy", 0);
            if (joyId == 0)
            {
                Joy3.GetComponent<JoySetUIGroup3>().boom(bboomb);
            }
            else if (joyId == 1)
            {
                Joy1.GetComponent<JoySetUIGroup1>().boom(bboomb);
            }
            else
            {
                Joy2.GetComponent<JoySetUIGroup2>().boom(bboomb);
            }
        }

    }
}
