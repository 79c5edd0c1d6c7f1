/*
 * Fills caller-supplied dictionaries with the text for the cinematic and credits screens, one
 * language per method, keyed by identifiers such as CINEMATICA_INTRODUCCION_1. Each of the three
 * static methods adds the same 16 keys, so a key found in one language's dictionary has an entry
 * in the other two. The methods keep no state: the caller owns the dictionary and chooses which
 * method fills it. Every entry goes through Dictionary.Add, so the dictionary passed in must not
 * already hold any of these keys. If it does, the first repeated key throws ArgumentException and
 * the entries after it are not added.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The class has no fields and all its methods are static, so they are called on the type and need
/// no component instance in a scene.
/// </summary>
public class InitI18nCinematicas : MonoBehaviour {


	/// <summary>
	/// Adds the es_int entries in order. A null argument fails with NullReferenceException on the
	/// first Add. Calling this twice on the same dictionary throws at CINEMATICA_BOTON_CONTINUAR,
	/// because Add rejects a key that is already present.
	/// </summary>
	public static void es_int(Dictionary<string,string> strings_es_int)
	{
		strings_es_int.Add("CINEMATICA_BOTON_CONTINUAR", "Continuar");
		strings_es_int.Add("CINEMATICA_INTRODUCCION_1", "Planeta Tierra. Año 2458.");
		strings_es_int.Add("CINEMATICA_INTRODUCCION_2", "El poderoso satélite Milanesat Conpuret 22 detecta una señal proveniente de una galaxia cercana.");
		strings_es_int.Add("CINEMATICA_INTRODUCCION_3", "El Comando Estelar Argentino decide enviar a un valiente astronauta programador, cuyo nombre clave es Ankatu, a investigar el origen de la extraña señal.");
		strings_es_int.Add("CINEMATICA_INTRODUCCION_4", "En medio de su largo camino, el valiente Ankatu sufre graves problemas en su nave. La causa de estos problemas es desconocida.");
		strings_es_int.Add("CINEMATICA_INTRODUCCION_5", "A Ankatu no le queda otra opción más que aterrizar en el planeta más cercano para reparar su nave.");
		strings_es_int.Add("CINEMATICA_SEGUNDO_PLANETA_2", "Luego de reparar su nave, por fín Ankatu puede continuar su viaje hacia el extraño planeta para investigar la señal proveniente de él.");
		strings_es_int.Add("CINEMATICA_SEGUNDO_PLANETA_3", "Una misteriosa nave comienza a seguir a Ankatu. Parecen ser los famosos piratas galácticos.");
		// The \n\n escapes put a blank line between the three spoken lines, so this one entry
		// shows as three separate paragraphs.
		strings_es_int.Add("CINEMATICA_SEGUNDO_PLANETA_4", "Piratas: ¡Terrícola, jamás llegarás antes que nosotros al tesoro! \n\nAnkatu: Jejeje. Amigos, tranquilos. \n\nPiratas: ¡Disparen los cañones laser!");
		strings_es_int.Add("CINEMATICA_SEGUNDO_PLANETA_5", "Pese a los intentos de negociación por parte de Ankatu, los piratas abren fuego, causando graves daños en su nave.");
		strings_es_int.Add("CINEMATICA_SEGUNDO_PLANETA_6", "Nuevamente Ankatu debe aterrizar en el planeta más cercano para reparar su nave ¿Qué aventuras le depararán esta vez?");
		strings_es_int.Add("CINEMATICA_TERCER_PLANETA_2", "Habiendo reparado por segunda vez su nave, Ankatu ya se encuentra muy cerca del planeta de donde proviene la extraña señal y hacia allí se dirige.");
		strings_es_int.Add("CINEMATICA_FINAL_1", "Así es como Ankatu, el astronauta programador, encontro el origen de la extraña señal y obtuvo el libro legendario de la programación.");
		// The \n\n puts the closing word on its own paragraph after a blank line; es_arg and en
		// keep the same layout.
		strings_es_int.Add("CINEMATICA_FINAL_3", "Gracias a sus conocimientos en programación, Ankatu pudo cumplir su peligrosa misión volviendo a la tierra sano y salvo. Ahora muchas más personas podrán aprender a programar gracias al libro legendario. \n\nFin.");
		strings_es_int.Add("CINEMATICA_CREDITOS_GRACIAS", "¡Muchas gracias por jugar!");
		strings_es_int.Add("CINEMATICA_CREDITOS_PUNTAJE", "Tu puntaje es...");
		
	}
	
	/// <summary>
	/// Adds the es_arg entries. Keys and texts match es_int except the wording of
	/// CINEMATICA_SEGUNDO_PLANETA_4, so an edit to any other es_int text has to be copied here for
	/// the two to stay identical.
	/// </summary>
	public static void es_arg(Dictionary<string,string> strings_es_arg)
	{
		
		strings_es_arg.Add("CINEMATICA_BOTON_CONTINUAR", "Continuar");
		strings_es_arg.Add("CINEMATICA_INTRODUCCION_1", "Planeta Tierra. Año 2458.");
		strings_es_arg.Add("CINEMATICA_INTRODUCCION_2", "El poderoso satélite Milanesat Conpuret 22 detecta una señal proveniente de una galaxia cercana.");
		strings_es_arg.Add("CINEMATICA_INTRODUCCION_3", "El Comando Estelar Argentino decide enviar a un valiente astronauta programador, cuyo nombre clave es Ankatu, a investigar el origen de la extraña señal.");
		strings_es_arg.Add("CINEMATICA_INTRODUCCION_4", "En medio de su largo camino, el valiente Ankatu sufre graves problemas en su nave. La causa de estos problemas es desconocida.");
		strings_es_arg.Add("CINEMATICA_INTRODUCCION_5", "A Ankatu no le queda otra opción más que aterrizar en el planeta más cercano para reparar su nave.");
		strings_es_arg.Add("CINEMATICA_SEGUNDO_PLANETA_2", "Luego de reparar su nave, por fín Ankatu puede continuar su viaje hacia el extraño planeta para investigar la señal proveniente de él.");
		strings_es_arg.Add("CINEMATICA_SEGUNDO_PLANETA_3", "Una misteriosa nave comienza a seguir a Ankatu. Parecen ser los famosos piratas galácticos.");
		// This is the only es_arg text that differs from its es_int entry.
		strings_es_arg.Add("CINEMATICA_SEGUNDO_PLANETA_4", "Piratas: ¡Terrícola, jamás vas a llegar antes que nosotros al tesoro! \n\nAnkatu: Jejeje. Amigos, tranquilos. \n\nPiratas: ¡Disparen los cañones laser!");
		strings_es_arg.Add("CINEMATICA_SEGUNDO_PLANETA_5", "Pese a los intentos de negociación por parte de Ankatu, los piratas abren fuego, causando graves daños en su nave.");
		strings_es_arg.Add("CINEMATICA_SEGUNDO_PLANETA_6", "Nuevamente Ankatu debe aterrizar en el planeta más cercano para reparar su nave ¿Qué aventuras le depararán esta vez?");
		strings_es_arg.Add("CINEMATICA_TERCER_PLANETA_2", "Habiendo reparado por segunda vez su nave, Ankatu ya se encuentra muy cerca del planeta de donde proviene la extraña señal y hacia allí se dirige.");
		strings_es_arg.Add("CINEMATICA_FINAL_1", "Así es como Ankatu, el astronauta programador, encontro el origen de la extraña señal y obtuvo el libro legendario de la programación.");
		strings_es_arg.Add("CINEMATICA_FINAL_3", "Gracias a sus conocimientos en programación, Ankatu pudo cumplir su peligrosa misión volviendo a la tierra sano y salvo. Ahora muchas más personas podrán aprender a programar gracias al libro legendario. \n\nFin.");
		strings_es_arg.Add("CINEMATICA_CREDITOS_GRACIAS", "¡Muchas gracias por jugar!");
		strings_es_arg.Add("CINEMATICA_CREDITOS_PUNTAJE", "Tu puntaje es...");
	}
	
	/// <summary>
	/// Adds the English entries under the same 16 keys used by es_int and es_arg. A key added to
	/// only one method has no counterpart in the other languages' dictionaries.
	/// </summary>
	public static void en(Dictionary<string,string> strings_en)
	{
		strings_en.Add("CINEMATICA_BOTON_CONTINUAR", "Continue");
		strings_en.Add("CINEMATICA_INTRODUCCION_1", "Planet Earth. Year 2458.");
		strings_en.Add("CINEMATICA_INTRODUCCION_2", "The powerful Milanesat Conpuret 22 satellite detects a signal coming from a nearby galaxy.");
		strings_en.Add("CINEMATICA_INTRODUCCION_3", "The Argentine Star Command decides to send a brave programmer astronaut, whose code name is Ankatu, to investigate the origin of the strange signal.");
		strings_en.Add("CINEMATICA_INTRODUCCION_4", "In the middle of his long road, the brave Ankatu suffers serious problems in his ship. The cause of these problems is unknown.");
		strings_en.Add("CINEMATICA_INTRODUCCION_5", "Ankatu has no choice but to land on the nearest planet to repair his ship.");
		strings_en.Add("CINEMATICA_SEGUNDO_PLANETA_2", "After repairing his ship, finally Ankatu can continue his journey to the strange planet to investigate the signal coming from it.");
		strings_en.Add("CINEMATICA_SEGUNDO_PLANETA_3", "A mysterious ship begins to follow Ankatu. They seem to be the famous galactic pirates.");
		// Like the Spanish versions, this entry keeps the \n\n breaks, so all three languages show
		// the exchange in three paragraphs.
		strings_en.Add("CINEMATICA_SEGUNDO_PLANETA_4", "Pirates: Earthman, you will never get to the treasure before us! \n\nAnkatu: Hehehe. Friends, calm down. \n\nPirates: Shoot the laser cannons!");
		strings_en.Add("CINEMATICA_SEGUNDO_PLANETA_5", "Despite Ankatu's attempts at negotiation, the pirates open fire, causing serious damage to their ship.");
		strings_en.Add("CINEMATICA_SEGUNDO_PLANETA_6", "Again Ankatu must land on the nearest planet to repair his ship. What adventures will be waiting for him this time?");
		strings_en.Add("CINEMATICA_TERCER_PLANETA_2", "Having repaired his ship for the second time, Ankatu is already very close to the planet from where the strange signal comes and goes there.");
		strings_en.Add("CINEMATICA_FINAL_1", "This is how Ankatu, the programmer astronaut, found the origin of the strange signal and obtained the legendary book of programming.");
		strings_en.Add("CINEMATICA_FINAL_3", "Thanks to his knowledge in programming, Ankatu was able to fulfill his dangerous mission by returning to earth safe and sound. Now many more people can learn to program thanks to the legendary book. \n\nThe end.");
		strings_en.Add("CINEMATICA_CREDITOS_GRACIAS", "Thank you very much for playing!");
		// A new cinematic line needs its key added to es_int, es_arg and en alike. A key repeated
		// within one method makes Add throw at the second occurrence, and the entries after it are
		// not added.
		strings_en.Add("CINEMATICA_CREDITOS_PUNTAJE", "Your score is ...");
	}




}
