/*
 * Builds five planet missions and stores them in the shared MisionesSingleton under the keys 1 to
 * 5. Each mission is created from a localized name and description, then filled with dialogue
 * entries and multiple-choice questions whose texts come from the I18n singleton. The
 * inicializadas flag on that same singleton guards the whole build, so any later Start of any
 * instance of this component leaves the stored missions alone while the flag stays true. Every
 * text is fetched once and kept as a plain string, so the missions keep the language I18n served
 * at build time.
 */
using UnityEngine;

/// <summary>
/// A Unity component whose only job is to populate mission data in Start; it keeps no fields of its
/// own, and all state it reads or writes lives on the MisionesSingleton instance.
/// </summary>
public class InicializacionMisiones : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// The flag is the only guard against building the missions twice. It is set only at the
		// very end, after mission 5 is stored, so if any lookup or add throws partway, the flag
		// stays false. The next Start then rebuilds from mission 1, while the missions already
		// added are still present in misiones.
		if(!Singleton<MisionesSingleton>.Instance.inicializadas){
			
			// Mision 1
			Mision mision1 = new Mision(Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_NOMBRE"), Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_DESCRIPCION"));
			
			// dialogosMisionNoTomada
			Dialogo d1;
			
			// Each entry is a fresh Dialogo, even though the variable d1 is reused. If a block
			// skipped the new and only reassigned fields, the same object would end up in a list
			// twice, and the second assignment would overwrite the text of the first entry.
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_NO_TOMADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_NO_TOMADA_1_RESPUESTA");
			// This code creates none of the dialogue or question collections and calls Add on them
			// directly, so the Mision constructor or its field initializers must leave every one
			// of them non-null. Otherwise this line throws before anything is stored.
			mision1.dialogosMisionNoTomada.Add(d1);
			
			// The second no-tomada entry uses the same key pattern with the index raised to 2 and
			// is added after the first. Adding another entry means adding matching _MENSAJE and
			// _RESPUESTA keys to I18n and one more block like this one.
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_NO_TOMADA_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_NO_TOMADA_2_RESPUESTA");
			mision1.dialogosMisionNoTomada.Add(d1);
			
			// dialogosMisionTomadaSinObjetivo
			d1 = new Dialogo();
			// Mission 1 gets one entry for the taken-but-no-objective state. The key shape
			// PLANETAS_MISION_<n>_<SECTION>_<k>_<PART> is the same in all five missions, so a typo
			// in n or k silently pulls another mission's text, or whatever getString gives for a
			// key it lacks.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_TOMADA_SIN_OBJETIVO_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_TOMADA_SIN_OBJETIVO_1_RESPUESTA");
			mision1.dialogosMisionTomadaSinObjetivo.Add(d1);
			
			// dialogosMisionFinalizada
			d1 = new Dialogo();
			// One entry each is stored for the finished state, the successful-answers state and
			// the failed-answers state; only the pre-question and not-taken lists get two entries
			// in missions 1 to 4.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_FINALIZADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_MISION_FINALIZADA_1_RESPUESTA");
			mision1.dialogosMisionFinalizada.Add(d1);
			
			// dialogosPrePreguntas
			d1 = new Dialogo();
			// Two pre-question entries are stored for missions 1 to 4, added with index 1 first
			// and then index 2; mission 5 gets only index 1.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PRE_PREGUNTAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PRE_PREGUNTAS_1_RESPUESTA");
			mision1.dialogosPrePreguntas.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PRE_PREGUNTAS_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PRE_PREGUNTAS_2_RESPUESTA");
			mision1.dialogosPrePreguntas.Add(d1);
			
			// dialogosPostPreguntasExitosas
			d1 = new Dialogo();
			// There are separate success and failure lists, so the code that runs the quiz can
			// choose which reply to show. Both must be filled for each mission, or one branch of
			// that choice has nothing to show.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_POST_PREGUNTAS_EXITOSAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_POST_PREGUNTAS_EXITOSAS_1_RESPUESTA");
			mision1.dialogosPostPreguntasExitosas.Add(d1);
			
			// dialogosPostPreguntasFallidas
			d1 = new Dialogo();
			// This completes the seven dialogue lists for mission 1: 2 not-taken, 1
			// taken-without-objective, 1 finished, 2 pre-question, 1 success and 1 failure entry,
			// eight Dialogo objects in all.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_POST_PREGUNTAS_FALLIDAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_POST_PREGUNTAS_FALLIDAS_1_RESPUESTA");
			mision1.dialogosPostPreguntasFallidas.Add(d1);
			
			
			// preguntas
			Pregunta p;
			
			// Like d1, the reused variable p gets a new Pregunta for each question, so each
			// question added to preguntas is a separate object. Each question has exactly four
			// option texts, respuesta1 to respuesta4, taken from keys ending in _OPCION_1 to
			// _OPCION_4.
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_1");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_1_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_1_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_1_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_1_OPCION_4");
			// Every respuestaCorrecta set in this file lies between 1 and 4, the same numbers as
			// the suffixes of respuesta1 to respuesta4. Here 2 points at the text from
			// PLANETAS_MISION_1_PREGUNTA_1_OPCION_2. Changing the option order in the translations
			// without changing this number marks a different option as right.
			p.respuestaCorrecta = 2;
			// Questions are added in key order, PREGUNTA_1 to PREGUNTA_4, so mission 1 ends up
			// with four questions whose correct numbers are 2, 4, 2 and 2.
			mision1.preguntas.Add(p);
			
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_2");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_2_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_2_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_2_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_2_OPCION_4");
			// Here the fourth option, OPCION_4, is the one marked correct.
			p.respuestaCorrecta = 4;
			mision1.preguntas.Add(p);
			
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_3");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_3_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_3_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_3_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_3_OPCION_4");
			p.respuestaCorrecta = 2;
			mision1.preguntas.Add(p);
			
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_4");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_4_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_4_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_4_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_1_PREGUNTA_4_OPCION_4");
			p.respuestaCorrecta = 2;
			mision1.preguntas.Add(p);
			
			// Mission 1 is stored only after all its dialogues and questions are filled. The
			// numbers 1 to 5 used as keys match the n in each mission's I18n keys, so looking up
			// key 3 returns the mission built from the PLANETAS_MISION_3 texts.
			Singleton<MisionesSingleton>.Instance.misiones.Add(1, mision1);
			
			
			// Mision 2
			Mision mision2 = new Mision(Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_NOMBRE"), Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_DESCRIPCION"));
			
			// dialogosMisionNoTomada
			d1 = new Dialogo();
			// Mission 2 follows the same layout as mission 1: eight dialogue entries spread over
			// the same seven lists in the same counts, built from PLANETAS_MISION_2 keys.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_NO_TOMADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_NO_TOMADA_1_RESPUESTA");
			mision2.dialogosMisionNoTomada.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_NO_TOMADA_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_NO_TOMADA_2_RESPUESTA");
			mision2.dialogosMisionNoTomada.Add(d1);
			
			// dialogosMisionTomadaSinObjetivo
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_TOMADA_SIN_OBJETIVO_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_TOMADA_SIN_OBJETIVO_1_RESPUESTA");
			mision2.dialogosMisionTomadaSinObjetivo.Add(d1);
			
			// dialogosMisionFinalizada
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_FINALIZADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_MISION_FINALIZADA_1_RESPUESTA");
			mision2.dialogosMisionFinalizada.Add(d1);
			
			// dialogosPrePreguntas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PRE_PREGUNTAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PRE_PREGUNTAS_1_RESPUESTA");
			mision2.dialogosPrePreguntas.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PRE_PREGUNTAS_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PRE_PREGUNTAS_2_RESPUESTA");
			mision2.dialogosPrePreguntas.Add(d1);
			
			// dialogosPostPreguntasExitosas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_POST_PREGUNTAS_EXITOSAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_POST_PREGUNTAS_EXITOSAS_1_RESPUESTA");
			mision2.dialogosPostPreguntasExitosas.Add(d1);
			
			// dialogosPostPreguntasFallidas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_POST_PREGUNTAS_FALLIDAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_POST_PREGUNTAS_FALLIDAS_1_RESPUESTA");
			mision2.dialogosPostPreguntasFallidas.Add(d1);
				
			// preguntas
			
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_1");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_1_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_1_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_1_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_1_OPCION_4");
			// Mission 2's four questions mark options 3, 4, 1 and 2 as correct, in that order.
			p.respuestaCorrecta = 3;
			mision2.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_2");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_2_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_2_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_2_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_2_OPCION_4");
			p.respuestaCorrecta = 4;
			mision2.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_3");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_3_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_3_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_3_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_3_OPCION_4");
			// Option 1 is correct here. This is the lowest value used in the file, which confirms
			// that numbering starts at 1 and not 0.
			p.respuestaCorrecta = 1;
			mision2.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_4");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_4_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_4_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_4_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_2_PREGUNTA_4_OPCION_4");
			p.respuestaCorrecta = 2;
			mision2.preguntas.Add(p);
			
			// Mission 2 is stored under key 2 once its four questions are added.
			Singleton<MisionesSingleton>.Instance.misiones.Add(2, mision2);
			
			
			// Mision 3
			Mision mision3 = new Mision(Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_NOMBRE"), Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_DESCRIPCION"));
			
			// dialogosMisionNoTomada
			d1 = new Dialogo();
			// Mission 3 repeats the dialogue layout of missions 1 and 2, with two not-taken
			// entries and two pre-question entries, but it gets only three questions.
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_NO_TOMADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_NO_TOMADA_1_RESPUESTA");
			mision3.dialogosMisionNoTomada.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_NO_TOMADA_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_NO_TOMADA_2_RESPUESTA");
			mision3.dialogosMisionNoTomada.Add(d1);
			
			// dialogosMisionTomadaSinObjetivo
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_TOMADA_SIN_OBJETIVO_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_TOMADA_SIN_OBJETIVO_1_RESPUESTA");
			mision3.dialogosMisionTomadaSinObjetivo.Add(d1);
			
			// dialogosMisionFinalizada
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_FINALIZADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_MISION_FINALIZADA_1_RESPUESTA");
			mision3.dialogosMisionFinalizada.Add(d1);
			
			// dialogosPrePreguntas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PRE_PREGUNTAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PRE_PREGUNTAS_1_RESPUESTA");
			mision3.dialogosPrePreguntas.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PRE_PREGUNTAS_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PRE_PREGUNTAS_2_RESPUESTA");
			mision3.dialogosPrePreguntas.Add(d1);
			
			// dialogosPostPreguntasExitosas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_POST_PREGUNTAS_EXITOSAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_POST_PREGUNTAS_EXITOSAS_1_RESPUESTA");
			mision3.dialogosPostPreguntasExitosas.Add(d1);
			
			// dialogosPostPreguntasFallidas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_POST_PREGUNTAS_FALLIDAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_POST_PREGUNTAS_FALLIDAS_1_RESPUESTA");
			mision3.dialogosPostPreguntasFallidas.Add(d1);
				
			// preguntas
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_1");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_1_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_1_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_1_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_1_OPCION_4");
			// Mission 3's three questions mark options 2, 1 and 4 as correct.
			p.respuestaCorrecta = 2;
			mision3.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_2");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_2_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_2_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_2_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_2_OPCION_4");
			p.respuestaCorrecta = 1;
			mision3.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_3");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_3_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_3_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_3_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_3_PREGUNTA_3_OPCION_4");
			// This is the last question of mission 3; there is no PREGUNTA_4 for this mission, so
			// any key of that name in I18n is never read here.
			p.respuestaCorrecta = 4;
			mision3.preguntas.Add(p);
				
			// Mission 3 is stored under key 3, with three questions instead of four; code that
			// reads preguntas should use the list's own count rather than assume four.
			Singleton<MisionesSingleton>.Instance.misiones.Add(3, mision3);
			
			// Mision 4
			Mision mision4 = new Mision(Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_NOMBRE"), Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_DESCRIPCION"));
			
			// dialogosMisionNoTomada
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_NO_TOMADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_NO_TOMADA_1_RESPUESTA");
			mision4.dialogosMisionNoTomada.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_NO_TOMADA_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_NO_TOMADA_2_RESPUESTA");
			mision4.dialogosMisionNoTomada.Add(d1);
			
			// dialogosMisionTomadaSinObjetivo
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_TOMADA_SIN_OBJETIVO_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_TOMADA_SIN_OBJETIVO_1_RESPUESTA");
			mision4.dialogosMisionTomadaSinObjetivo.Add(d1);
			
			// dialogosMisionFinalizada
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_FINALIZADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_MISION_FINALIZADA_1_RESPUESTA");
			mision4.dialogosMisionFinalizada.Add(d1);
			
			// dialogosPrePreguntas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PRE_PREGUNTAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PRE_PREGUNTAS_1_RESPUESTA");
			mision4.dialogosPrePreguntas.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PRE_PREGUNTAS_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PRE_PREGUNTAS_2_RESPUESTA");
			mision4.dialogosPrePreguntas.Add(d1);
			
			// dialogosPostPreguntasExitosas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_POST_PREGUNTAS_EXITOSAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_POST_PREGUNTAS_EXITOSAS_1_RESPUESTA");
			mision4.dialogosPostPreguntasExitosas.Add(d1);
			
			// dialogosPostPreguntasFallidas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_POST_PREGUNTAS_FALLIDAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_POST_PREGUNTAS_FALLIDAS_1_RESPUESTA");
			mision4.dialogosPostPreguntasFallidas.Add(d1);
				
			// preguntas
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_1");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_1_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_1_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_1_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_1_OPCION_4");
			// Mission 4 has the same dialogue layout and three questions, whose correct options
			// are 3, 2 and 4.
			p.respuestaCorrecta = 3;
			mision4.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_2");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_2_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_2_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_2_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_2_OPCION_4");
			p.respuestaCorrecta = 2;
			mision4.preguntas.Add(p);
				
			p = new Pregunta();
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_3");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_3_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_3_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_3_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_4_PREGUNTA_3_OPCION_4");
			p.respuestaCorrecta = 4;
			mision4.preguntas.Add(p);
			
			// Mission 4 is stored under key 4 with three questions.
			Singleton<MisionesSingleton>.Instance.misiones.Add(4, mision4);
			
			// Mision 5
			Mision mision5 = new Mision(Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_NOMBRE"), Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_DESCRIPCION"));
			
			// dialogosMisionNoTomada
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_NO_TOMADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_NO_TOMADA_1_RESPUESTA");
			mision5.dialogosMisionNoTomada.Add(d1);
			
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_NO_TOMADA_2_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_NO_TOMADA_2_RESPUESTA");
			mision5.dialogosMisionNoTomada.Add(d1);
			
			// dialogosMisionTomadaSinObjetivo
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_TOMADA_SIN_OBJETIVO_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_TOMADA_SIN_OBJETIVO_1_RESPUESTA");
			mision5.dialogosMisionTomadaSinObjetivo.Add(d1);
			
			// dialogosMisionFinalizada
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_FINALIZADA_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_MISION_FINALIZADA_1_RESPUESTA");
			mision5.dialogosMisionFinalizada.Add(d1);
			
			// dialogosPrePreguntas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PRE_PREGUNTAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PRE_PREGUNTAS_1_RESPUESTA");
			// Mission 5 gets a single pre-question entry, unlike the two in missions 1 to 4, so
			// its pre-question list holds one item.
			mision5.dialogosPrePreguntas.Add(d1);
			
			// dialogosPostPreguntasExitosas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_POST_PREGUNTAS_EXITOSAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_POST_PREGUNTAS_EXITOSAS_1_RESPUESTA");
			mision5.dialogosPostPreguntasExitosas.Add(d1);
			
			// dialogosPostPreguntasFallidas
			d1 = new Dialogo();
			d1.mensaje = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_POST_PREGUNTAS_FALLIDAS_1_MENSAJE");
			d1.respuesta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_POST_PREGUNTAS_FALLIDAS_1_RESPUESTA");
			mision5.dialogosPostPreguntasFallidas.Add(d1);
				
			// preguntas
			p = new Pregunta();
			// Mission 5 has only one question. Its list is the shortest of the five, and its
			// success or failure depends on that single answer.
			p.pregunta = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PREGUNTA_1");
			p.respuesta1 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PREGUNTA_1_OPCION_1");
			p.respuesta2 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PREGUNTA_1_OPCION_2");
			p.respuesta3 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PREGUNTA_1_OPCION_3");			
			p.respuesta4 = Singleton<I18n>.Instance.getString("PLANETAS_MISION_5_PREGUNTA_1_OPCION_4");
			// The correct answer for mission 5's only question is its second option, OPCION_2.
			p.respuestaCorrecta = 2;
			mision5.preguntas.Add(p);
			
			// Mission 5 is the last one added, so after this line misiones holds the five keys 1,
			// 2, 3, 4 and 5.
			Singleton<MisionesSingleton>.Instance.misiones.Add(5, mision5);
			
			// The flag is set last, so it becomes true only after all five missions are stored.
			// From then on, every later Start skips the block, and the stored texts and answers
			// stay as built until something else resets the flag or the collection.
			Singleton<MisionesSingleton>.Instance.inicializadas = true;
		}
		
	}
}
