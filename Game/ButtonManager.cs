/*
 * Holds the Match3 state and renderers for quit, reload, previous, next and two cheat buttons,
 * each cheat with its own glow renderer, and one private handler method per button.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {
	public Match3 mainState;
	public Renderer quitButton;
	public Renderer reloadButton;
	public Renderer cheat1;
	public Renderer cheat1Glow;
	public Renderer cheat2;
	public Renderer cheat2Glow;
	public Renderer prevButton;
	public Renderer nextButton;

	private void Start(){
	}

	private void Update(){
	}

	private void QuitButton(){
	}

	private void ReloadButton(){
	}

	private void Cheat1Button(){
	}

	private void Cheat2Button(){
	}

	private void NextButton(){
	}

	private void PrevButton(){
	}
}
