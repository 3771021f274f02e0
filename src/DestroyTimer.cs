/*
 * Destroys its object on the first update after the timer started in Awake reads more than delay.
 */
using UnityEngine;

public class DestroyTimer : MonoBehaviour {
  public float delay = 1f;
  TimerHelper timer;

  void Awake() {
    timer = TimerHelper.Create();
  }

  void Update() {
    if (timer.Get() > delay) {
      Destroy(gameObject);
    }
  }
}
