using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Static holder of the string tables for the scenario screens. Each public method fills one
/// language's table. All three methods must add the same set of keys, because a key present in one
/// table and missing from another is only noticed when that text is looked up in the other
/// language.
/// </summary>
public class InitI18nEscenarios : MonoBehaviour
{
    /// <summary>
    /// Adds the neutral Spanish texts to the given dictionary. Dictionary.Add throws
    /// ArgumentException when the key is already present, so this method can run only once per
    /// dictionary. Calling it again on the same instance, or on a dictionary another method has
    /// already filled, throws on the first key. A null argument throws on the first Add as well.
    /// </summary>
    public static void es_int(Dictionary<string, string> strings_es_int)
        {
        // The first group holds fixed labels for the three main panel titles. The groups that
        // follow in each method are robot selection, side menu, guides, tutorial buttons,
        // confirmation dialogs, feedback, badge panel, console, robot cards, notifications,
        // instruction labels and tutorial pages, in that order in all three methods.
        strings_es_int.Add("ESCENARIOS_TITULO_PANEL_ROBOT", "Robot");
        strings_es_int.Add("ESCENARIOS_TITULO_PANEL_INSTRUCCIONES", "Instrucciones");
        strings_es_int.Add("ESCENARIOS_TITULO_PANEL_PROGRAMA", "Programa");

        // Labels for the robot selection dialog.
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_TITULO", "Seleccionar Robot");
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_NOMBRE", "Nombre");
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_DESCRIPCION", "Descripción");
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_LUGAR", "Dónde se consigue");
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_INSTRUCCIONES", "Instrucciones");
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_BOTON_CANCELAR", "Cancelar");
        strings_es_int.Add("ESCENARIOS_SELECCION_ROBOT_BOTON_SELECCIONAR", "Seleccionar");

        // Labels for the side menu buttons.
        strings_es_int.Add("ESCENARIOS_MENU_CAMARA", "Cambiar cámara");
        strings_es_int.Add("ESCENARIOS_MENU_GUIAS", "Guías");
        strings_es_int.Add("ESCENARIOS_MENU_INSIGNIA", "Insignia conseguida");
        strings_es_int.Add("ESCENARIOS_MENU_SALIR", "Volver al planeta");

        // Guide list entries. Each has a matching TUTORIALES_*_TITULO page further down, with the
        // same wording.
        strings_es_int.Add("ESCENARIOS_GUIAS_TITULO", "Guías");
        strings_es_int.Add("ESCENARIOS_GUIAS_INTRODUCCION", "Introducción");
        strings_es_int.Add("ESCENARIOS_GUIAS_PIEZA", "Casillero Pieza");
        strings_es_int.Add("ESCENARIOS_GUIAS_PARED", "Casillero Pared");
        strings_es_int.Add("ESCENARIOS_GUIAS_AGUA", "Casillero Agua");
        strings_es_int.Add("ESCENARIOS_GUIAS_COFRE", "Casillero Cofre");
        strings_es_int.Add("ESCENARIOS_GUIAS_TIERRA", "Casillero Tierra");
        strings_es_int.Add("ESCENARIOS_GUIAS_EXPLORADOR", "Robot Explorador");
        strings_es_int.Add("ESCENARIOS_GUIAS_LASERBOT", "Robot Laserbot");
        strings_es_int.Add("ESCENARIOS_GUIAS_DRONE", "Robot Drone");
        strings_es_int.Add("ESCENARIOS_GUIAS_PERROBOT", "Robot Perrobot");
        strings_es_int.Add("ESCENARIOS_GUIAS_SI", "Estructura Si");
        strings_es_int.Add("ESCENARIOS_GUIAS_REPETIR", "Estructura Repetir");
        strings_es_int.Add("ESCENARIOS_GUIAS_MIENTRAS", "Estructura Mientras");
        strings_es_int.Add("ESCENARIOS_GUIAS_CERRAR", "Cerrar");

        // Buttons for paging through the tutorials.
        strings_es_int.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_CERRAR", "Cerrar");
        strings_es_int.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_ANTERIOR", "Anterior");
        strings_es_int.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_SIGUIENTE", "Seguiente");
        strings_es_int.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_TERMINAR", "Terminar");

        // Each confirmation dialog has its own title and buttons, even though the texts are the
        // same, so each dialog can change its wording on its own.
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_BORRADO_TITULO", "Confirmación");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_BORRADO_MENSAJE", "¿Está seguro que quiere borrar el programa?");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_BORRADO_BOTON_CANCELAR", "Cancelar");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_BORRADO_BOTON_CONFIRMAR", "Confirmar");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_SALIR_TITULO", "Confirmación");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_SALIR_MENSAJE", "¿Está seguro que quiere salir del escenario?");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_SALIR_BOTON_CANCELAR", "Cancelar");
        strings_es_int.Add("ESCENARIOS_CONFIRMACION_SALIR_BOTON_CONFIRMAR", "Confirmar");

        // The badge names below run from LEGENDARIO down to PRINCIPIANTE.
        strings_es_int.Add("ESCENARIOS_PANEL_FEEDBACK_TITULO", "¡Desafío superado!");
        strings_es_int.Add("ESCENARIOS_PANEL_FEEDBACK_BOTON_REINTENTAR", "Reintentar");
        strings_es_int.Add("ESCENARIOS_PANEL_FEEDBACK_BOTON_CONTINUAR", "Continuar");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_INSIGNIA_LEGENDARIO", "Insignia de programador legendario");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_INSIGNIA_INTERGALACTICO", "Insignia de programador intergaláctico");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_INSIGNIA_AVANZADO", "Insignia de programador avanzado");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_INSIGNIA_INTERMEDIO", "Insignia de programador intermedio");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_INSIGNIA_PRINCIPIANTE", "Insignia de programador principiante");
        // Every advice string in this block except the last two starts with "\n". That lets
        // several pieces of advice be appended one after another, each on a new line. The two
        // closing praise strings have no leading newline.
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_ESTRUCURAS", "\n> Recuerda que usar estructuras de control permite reducir la cantidad de instrucciones de un programa.");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_CAMINO", "\n> Recuerda encontrar el camino más corto para resolver el escenario.");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_SI", "\n> Recuerda que la estructura de control 'Si' permite ejecutar un conjunto de instrucciones en base a una condición.");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_REPETIR", "\n> Recuerda que la estructura de control 'Repetir' permite ejecutar un conjunto de instrucciones una cierta cantidad de veces.");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_MIENTRAS", "\n> Recuerda que la estructura de control 'Mientras' permite ejecutar un conjunto de instrucciones mientras se cumpla su condición.");
        // Ties yellow console messages to warnings. The console texts below mark those messages
        // with the ADVERTENCIA and CUIDADO labels.
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_ADVERTENCIAS", "\n> Recuerda verificar que la consola no muestre mensajes de amarillos de advertencia. Estos suelen darse cuando un robot intenta moverse hacia donde no puede.");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_TODOS_COFRES", "\n> Recuerda que debes verificar todos los cofres del escenario.");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_TODAS_TIERRAS", "\n> Recuerda que debes excavar todas las tierras del escenario.");
        // Unlike the advice above, this entry and the next have no leading "\n", so they start on
        // the same line as whatever precedes them.
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_LEGENDARIO", "> ¡Tu programa es legendario, felicitaciones!");
        strings_es_int.Add("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_OPTIMO", "> Tu programa cumple con los más altos estandares de calidad.");

        // Shown in place of a badge when none has been earned yet.
        strings_es_int.Add("ESCENARIOS_PANEL_INSIGNIA_SIN_INSIGNIA", "Aun no has conseguido una insignia. Consigue todas las piezas programando al robot para obtener una.");
        strings_es_int.Add("ESCENARIOS_PANEL_INSIGNIA_BOTON_CERRAR", "Cerrar");

        // Console message labels: ERROR, ADVERTENCIA or CUIDADO, usually after a "> " marker. The
        // two dig and destroy messages at the end of this block have no "> " marker.
        strings_es_int.Add("ESCENARIOS_CONSOLA_REPETIR_UNA_REPETICION", "> ADVERTENCIA: La estructura 'Repetir' tiene una sola repeticion.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_SI_SIN_CONDICION", "> ERROR: La estructura 'Si' debe tener una condición.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_ESTRUCTURA_VACIA", "> ADVERTENCIA: La estructura de control está vacia.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_MIENTRAS_SIN_CONDICION", "> ERROR: La estructura 'Mientras' debe tener una condición.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_PROGRAMA_SIN_INSTRUCCIONES", "> ERROR: El programa debe contener al menos una instrucción.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_PROGRAMA_SIN_TERMINAR", "> ERROR: El programa debe finalizar con una instrucción 'Terminar'.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_TODAS_LAS_PIEZAS", "> ¡Felicitaciones, has obtenido todas las piezas del escenario!");
        strings_es_int.Add("ESCENARIOS_CONSOLA_NO_TODAS_LAS_PIEZAS", "> ADVERTENCIA: No se han obtenido todas las piezas del escenario.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_PROGRAMA_ABORTADO", "> ADVERTENCIA: Programa abortado.");
        // This prefix ends with a space and is completed by a robot name, then by one of the four
        // ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_* fragments below. Each fragment starts with its own
        // space. Keep the prefix's trailing space and the fragments' leading spaces in every
        // language, or the assembled words run together.
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_ERROR_PREFIJO", "> ERROR: El robot ");
        // A sentence fragment, not a whole message. It begins with a space and only reads
        // correctly after the error prefix and a robot name.
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_DESTRUIR", " no puede ejecutar la instruccion 'Destruir'.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_EXCAVAR", " no puede ejecutar la instruccion 'Excavar'.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYTIERRA", " no puede evaluar la condición 'HayTierra'.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYPIEZA", " no puede evaluar la condición 'HayPieza'.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_NO_SE_PUEDE_AVANZAR", "> CUIDADO: No puedo avanzar hacia ese casillero.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_PIEZA_OBTENIDA", "> ¡Pieza obtenida!");
        strings_es_int.Add("ESCENARIOS_CONSOLA_NO_HAY_PIEZA", "> ERROR: No hay pieza en ese casillero.");
        // This entry and the next begin with "-" rather than "> ". They are continuation lines of
        // the damaged-robot message and read correctly only together.
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_DAÑADO", "-El robot se ha dañado y debe ser reparado.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_ROBOT_DAÑADO_FIN_PROGRAMA", "-Fin del programa.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_FIN_PROGRAMA", "> Fin del programa. Volviendo a base.");
        // Unlike most console messages, this one and the next have no "> " marker.
        strings_es_int.Add("ESCENARIOS_CONSOLA_EXCAVAR_NO_TIERRA", "CUIDADO: No puedo excavar, no hay tierra.");
        strings_es_int.Add("ESCENARIOS_CONSOLA_DESTRUIR_NO_PARED", "CUIDADO: No puedo destruir, no hay pared.");

        // Each robot has a name, description and place-obtained entry, in that order.
        strings_es_int.Add("ESCENARIOS_ROBOT_EXPLORADOR_NOMBRE", "Explorador");
        strings_es_int.Add("ESCENARIOS_ROBOT_EXPLORADOR_DESCRIPCION", "El Explorador es el robot más básico del juego y solo posee la habilidad de desplazarse sobre terrenos vacios.");
        strings_es_int.Add("ESCENARIOS_ROBOT_EXPLORADOR_LUGAR", "Este robot siempre está disponible.");
        strings_es_int.Add("ESCENARIOS_ROBOT_LASERBOT_NOMBRE", "Laserbot");
        strings_es_int.Add("ESCENARIOS_ROBOT_LASERBOT_DESCRIPCION", "Laserbot es un robot que posee la capacidad de destruir paredes y otros objetos con su poderoso rayo láser.");
        // Refers to planet numbering that is not set in this file.
        strings_es_int.Add("ESCENARIOS_ROBOT_LASERBOT_LUGAR", "Se consigue al final del planeta 1");
        strings_es_int.Add("ESCENARIOS_ROBOT_DRONE_NOMBRE", "Drone");
        strings_es_int.Add("ESCENARIOS_ROBOT_DRONE_DESCRIPCION", "El robot Drone posee la capacidad de sobrevolar obstáculos como por ejempo el agua.");
        strings_es_int.Add("ESCENARIOS_ROBOT_DRONE_LUGAR", "Este robot se consigue en un escenario del planeta 2");
        strings_es_int.Add("ESCENARIOS_ROBOT_PERROBOT_NOMBRE", "Perrobot");
        strings_es_int.Add("ESCENARIOS_ROBOT_PERROBOT_DESCRIPCION", "El robot Perrobot posee la capacidad de excavar la tierra para desenterrar objetos escondidos.");
        strings_es_int.Add("ESCENARIOS_ROBOT_PERROBOT_LUGAR", "Se consigue en un escenario del planeta 2");

        // Notification texts about saving and loading progress.
        strings_es_int.Add("NOTIFICACION_JUEGO_GUARDADO", "Juego guardado.");
        strings_es_int.Add("NOTIFICACION_ERROR_OBTENER_PROGRESO", "Error al obtener el progreso para el escenario.");
        strings_es_int.Add("NOTIFICACION_SERVIDOR_NO_RESPONDE", "El servidor no responde o se perdió conexión.");
        strings_es_int.Add("NOTIFICACION_ERROR_GUARDAR", "Error al guardar el juego.");

        // These keys are plain Spanish words, not the uppercase constant style used above, so the
        // lookup key is the Spanish text itself. Renaming one here means changing the same key in
        // both other tables and wherever the word is used as a key.
        strings_es_int.Add("Avanzar", "Avanzar");
        strings_es_int.Add("Izquierda", "Izquierda");
        strings_es_int.Add("Derecha", "Derecha");
        strings_es_int.Add("Agarrar", "Agarrar");
        strings_es_int.Add("Terminar", "Terminar");
        strings_es_int.Add("Repetir", "Repetir");
        strings_es_int.Add("Si", "Si");
        strings_es_int.Add("Mientras", "Mientras");
        strings_es_int.Add("Hay Pieza", "Hay Pieza");
        strings_es_int.Add("Destruir", "Destruir");
        strings_es_int.Add("Excavar", "Excavar");
        strings_es_int.Add("Hay Tierra", "Hay Tierra");
        strings_es_int.Add("Explorador", "Explorador");
        strings_es_int.Add("Perrobot", "Perrobot");
        strings_es_int.Add("Laserbot", "Laserbot");
        strings_es_int.Add("Drone", "Drone");

        //------------------------------------------------------
        // Tutoriales
        //------------------------------------------------------

        strings_es_int.Add("TUTORIALES_INTERFAZ_TITULO", "Interfaz");
        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_1_TITULO", "Selección de Robot");
        // In the tutorial texts, \" marks a literal quotation mark inside the C# string, and \n
        // marks a line break inside the panel.
        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_1_EXPLICACION", "Lo primero que debes hacer es seleccionar un robot. Para esto simplemente clickea en la imagen de uno de los robots y presiona el botón \"Seleccionar\". Una vez que elijas uno, puedes cambiarlo cuantas veces quieras.");

        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_2_TITULO", "Construcción del programa");
        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_2_EXPLICACION", "Para programar al robot debes arrastrar las instrucciones disponibles al panel de programa. Recuerda que puedes reacomodarlas cuantas veces quieras y eliminarlas arrastrandolas fuera del panel.");

        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_3_TITULO", "Controles de programa");
        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_3_EXPLICACION", "Una vez construido tu programa, puedes apretar el botón verde de play para que el robot lo ejecute. El botón rojo de borrado te permite borrar todo tu programa y empezar de cero. El regulador de la izquierda controla la velocidad con la que el robot ejecuta el programa.");

        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_4_TITULO", "Menú lateral");
        // This page splits into one line per button through the "\n" separators. A button added to
        // the menu needs another "\n"-led line here and in the matching pages of the other two
        // tables.
        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_4_EXPLICACION", "En la sección izquierda de la pantalla, se tiene un menú con cuatro opciones. \nBotón azul: te permite cambiar la cámara. \nBotón verde: te permite acceder a las guías disponibles si necesitas ayuda. \nBotón amarillo: te permite ver la medalla que conseguiste al ganar el escenario. \nBotón rojo: te permite salir del escenario.");

        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_5_TITULO", "Consola");
        // The colours named here describe the colours the console uses for each kind of message.
        // Changing a console colour means editing this page and TUTORIALES_OBJETIVO_PLACA_5 in all
        // three tables.
        strings_es_int.Add("TUTORIALES_INTERFAZ_PLACA_5_EXPLICACION", "La consola muestra distintos tipos de mensajes: \nMensajes verdes: mensajes comunes. \nMensajes amarillos: advierten que algo se podría estar haciendo mejor. \nMensajes rojos: errores graves.");

        strings_es_int.Add("TUTORIALES_OBJETIVO_TITULO", "Introducción");

        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_1_TITULO", "Escenarios de programación");
        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_1_EXPLICACION", "Bienvenido a los escenarios de programación, aquí deberás poner a prueba tus habilidades programando a un robot para que agarre todas las piezas en el mapa. Para esto deberás encontrar el camino más conveniente y sortear todos los obstáculos presentes.");

        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_2_TITULO", "Selección de robot");
        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_2_EXPLICACION", "Lo primero que deberás hacer será seleccionar el robot indicado para el escenario, para esto deberás clickear su imagen y se mostrará la información sobre el robot, si te parece que es el indicado puedes apretar el botón \"seleccionar\" para seleccionarlo. Si luego de seleccionarlo lo quieres cambiar, puedes apretar el botón azul a la derecha de la imagen del robot para volver a seleccionar otro.");

        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_3_TITULO", "Construcción de programa");
        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_3_EXPLICACION", "Para que el robot agarre todas las piezas, éste debe ser programado arrastrando las instrucciones de la izquierda hacia el programa. Cada instrucción representa un movimiento del robot. Las instrucciones pueden ser reacomodadas en el programa y pueden ser eliminadas arrastrandolas fuera del panel. No olvides finalizar tu programa con la instrucción \"terminar\". \nPara ejecutar el programa debes presionar el botón verde y el robot comenzará a moverse.Con el regulador de la izquierda podrás controlar la velocidad del robot.");

        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_4_TITULO", "Menú lateral");
        // This page places the side menu on the right, while TUTORIALES_INTERFAZ_PLACA_4 places it
        // on the left. Both pages exist in all three tables.
        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_4_EXPLICACION", "En la sección derecha de la pantalla se encuentra el menú lateral. \nEl botón azul permite cambiar la cámara. \nEl botón verde permite ver los videos de ayuda. \nEl botón amarillo permite ver la insignia conseguida. \nEl botón rojo permite salir del escenario.");

        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_5_TITULO", "Consola");
        strings_es_int.Add("TUTORIALES_OBJETIVO_PLACA_5_EXPLICACION", "La consola muestra mensajes importantes relacionados a tu programa. Estos mensajes pueden ser verdes, si son mensajes normales; amarillos, si son mensajes de advertencia; o rojos, si son mensajes de errores críticos.");

        strings_es_int.Add("TUTORIALES_AGUA_TITULO", "Casillero Agua");

        strings_es_int.Add("TUTORIALES_AGUA_PLACA_1_TITULO", "Características");
        strings_es_int.Add("TUTORIALES_AGUA_PLACA_1_EXPLICACION", "El agua es un obstáculo por el cual no se puede avanzar. Deberás encontrar un camino alternativo para sortearla.");

        strings_es_int.Add("TUTORIALES_COFRE_TITULO", "Casillero Cofre");

        strings_es_int.Add("TUTORIALES_COFRE_PLACA_1_TITULO", "Características");
        // Here cofres can only be entered by the Drone, matching the Drone's own page below.
        strings_es_int.Add("TUTORIALES_COFRE_PLACA_1_EXPLICACION", "Los cofres son obstáculos por los cuales no se pueden avanzar. El único robot capaz de posicionarse sobre ellos y abrirlos es el Drone. Dentro de ellos puede o no haber una pieza. Recuerda asegurarte de que no esté vacío antes de ejecutar la instrucción agarrar.");

        strings_es_int.Add("TUTORIALES_TIERRA_TITULO", "Casillero Tierra");

        strings_es_int.Add("TUTORIALES_TIERRA_PLACA_1_TITULO", "Características");
        // Digging may take more than one Excavar, which is why the Perrobot page recommends the
        // "Hay Tierra" condition.
        strings_es_int.Add("TUTORIALES_TIERRA_PLACA_1_EXPLICACION", "La tierra es un casillero especial en el cual puede o no haber una pieza enterrada. El único robot capaz de remover la tierra es el Perrobot gracias a su instrucción \"excavar\". La cantidad de veces que se debe excavar para remover toda la tierra puede variar.");

        strings_es_int.Add("TUTORIALES_PARED_TITULO", "Casillero Pared");

        strings_es_int.Add("TUTORIALES_PARED_PLACA_1_TITULO", "Características");
        strings_es_int.Add("TUTORIALES_PARED_PLACA_1_EXPLICACION", "Las paredes son obstáculos por los cuales no se puede avanzar. Deberás encontrar un camino alternativo para sortearlas.");

        strings_es_int.Add("TUTORIALES_PIEZA_TITULO", "Casillero Pieza");

        strings_es_int.Add("TUTORIALES_PIEZA_PLACA_1_TITULO", "Características");
        // Grabbing where there is no piece ends the program with an error, matching
        // ESCENARIOS_CONSOLA_NO_HAY_PIEZA above.
        strings_es_int.Add("TUTORIALES_PIEZA_PLACA_1_EXPLICACION", "Las piezas se encuentran distribuidas por el mapa y deben ser recuperadas por el robot. Para que el robot agarre la pieza debe posicionarse sobre ella y ejecutar la instrucción \"Agarrar\". Ten cuidado de no intentar agarrar una pieza donde no la hay, ya que el programa terminará con un error crítico.");

        strings_es_int.Add("TUTORIALES_DRONE_TITULO", "Robot Drone");

        strings_es_int.Add("TUTORIALES_DRONE_PLACA_1_TITULO", "Introducción");
        strings_es_int.Add("TUTORIALES_DRONE_PLACA_1_EXPLICACION", "El robot Drone es un ágil vehículo volador producto de años de investigación por parte de los mejores científicos mendocinos. Sus potentes motores le permiten elevarse a grandes alturas y volar por encima de los obstáculos más complicados.");

        strings_es_int.Add("TUTORIALES_DRONE_PLACA_2_TITULO", "Características");
        // States that the Drone can use the "Hay Pieza" condition. The console fragment
        // ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYPIEZA covers robots that cannot.
        strings_es_int.Add("TUTORIALES_DRONE_PLACA_2_EXPLICACION", "Este robot posee las instrucciones básicas de movimiento e incorpora la condición \"Hay Pieza\" que le permite determinar si hay o no una pieza en el casillero donde se encuentra. La característica principal de este robot es que puede volar sobre cualquier obstáculo, ya sea agua, pared o cofre. Al posicionarse sobre un cofre, éste se abre y permite al robot obtener la pieza dentro. No olvides verificar que haya una pieza primero.");

        strings_es_int.Add("TUTORIALES_EXPLORADOR_TITULO", "Robot Explorador");

        strings_es_int.Add("TUTORIALES_EXPLORADOR_PLACA_1_TITULO", "Introducción");
        strings_es_int.Add("TUTORIALES_EXPLORADOR_PLACA_1_EXPLICACION", "El robot Explorador es un versatil vehículo de exploración construido por los mejores científicos del norte argentino. Está alimentado completamente por energía solar y su antena está constantemente en búsqueda de mensajes del espacio exterior.");

        strings_es_int.Add("TUTORIALES_EXPLORADOR_PLACA_2_TITULO", "Características");
        // Lists the five basic instructions. Their names must match the instruction label keys
        // above.
        strings_es_int.Add("TUTORIALES_EXPLORADOR_PLACA_2_EXPLICACION", "Este robot posee solo las instrucciones básicas de movimiento. \nLa instrucción \"Avanzar\" permite mover al robot un casillero hacia delante dependiendo de hacia donde esté orientado. \nLas instrucciones \"Derecha\" e \"Izquierda\" permiten al robot rotar hacia la derecha o izquierda respectivamente para orientarse hacia otra dirección.\nLa instrucción \"Agarrar\" permite al robot agarrar una pieza que se encuentre en su mismo casillero. \nLa instrucción \"Terminar\" indica el fin del programa.");

        strings_es_int.Add("TUTORIALES_LASERBOT_TITULO", "Robot Laserbot");
        strings_es_int.Add("TUTORIALES_LASERBOT_PLACA_1_TITULO", "Introducción");
        strings_es_int.Add("TUTORIALES_LASERBOT_PLACA_1_EXPLICACION", "El robot Laserbot es un poderoso robot construido en Buenos Aires gracias a la colaboración de importantes científicos de la provincia. Posee una mirada intimidante y está equipado con un láser que le permite destruir obstáculos y abrirse paso por los terrenos más difíciles.");

        strings_es_int.Add("TUTORIALES_LASERBOT_PLACA_2_TITULO", "Características");
        // Destroying where there is no wall matches ESCENARIOS_CONSOLA_DESTRUIR_NO_PARED.
        strings_es_int.Add("TUTORIALES_LASERBOT_PLACA_2_EXPLICACION", "Este robot, además de poseer las instrucciones básicas de movimiento, cuenta con la instrucción \"Destruir\", que le permite romper una pared delante de él. Recuerda no ejecutar la instrucción destruir donde no haya una pared.");

        strings_es_int.Add("TUTORIALES_PERROBOT_TITULO", "Robot Perrobot");

        strings_es_int.Add("TUTORIALES_PERROBOT_PLACA_1_TITULO", "Introducción");
        strings_es_int.Add("TUTORIALES_PERROBOT_PLACA_1_EXPLICACION", "El robot Perrobot es un intrépido canino electrónico desarrollado en la Patagonia por los más destacados científicos de la región. Está programado para detectar objetos enterrados a grandes profundidades y equipado con fuertes garras que le permiten excavar en los terrenos más duros.");

        strings_es_int.Add("TUTORIALES_PERROBOT_PLACA_2_TITULO", "Características");
        // Names both conditions, "Hay Pieza" and "Hay Tierra". Their wording matches the keys in
        // the instruction label block.
        strings_es_int.Add("TUTORIALES_PERROBOT_PLACA_2_EXPLICACION", "Este robot posee las instrucciones básicas de movimiento, e incorpora la instrucción excavar, que le permite remover tierra en los casilleros excavables. Además, incorpora la condición \"Hay Pieza\", que le permite detectar si hay una pieza en el casillero donde se encuentra; y la condición \"Hay Tierra\", que le permite detectar si hay tierra para excavar en el casillero donde se encuentra. Recuerda que la cantidad de veces que se debe excavar en una misma tierra puede variar, por eso debes usar la condición \"Hay Tierra\".");

        strings_es_int.Add("TUTORIALES_SI_TITULO", "Estructura Si");

        strings_es_int.Add("TUTORIALES_SI_PLACA_1_TITULO", "Características");
        // Checking for a piece before grabbing fits the grab error described on the pieza page.
        strings_es_int.Add("TUTORIALES_SI_PLACA_1_EXPLICACION", "La estructura de control \"Si\" permite controlar la ejecución del programa en base a una condición. Si la condición se cumple, se ejecutan las instrucciones en el interior de la estructura, sino se saltean por completo. Un ejemplo del uso del SI, puede ser para verificar que haya una pieza en un cierto casillero, cofre o tierra antes de intentar agarrarla.");

        strings_es_int.Add("TUTORIALES_REPETIR_TITULO", "Estructura Repetir");

        strings_es_int.Add("TUTORIALES_REPETIR_PLACA_1_TITULO", "Características");
        // Fits the console warning about a Repetir with only one repetition.
        strings_es_int.Add("TUTORIALES_REPETIR_PLACA_1_EXPLICACION", "La estructura de control \"Repetir\" permite repetir una cierta cantidad de veces todas las instrucciones en el interior de la estructura. Un ejemplo del uso del repetir, puede ser para avanzar una cierta cantidad de veces en una misma dirección.");

        strings_es_int.Add("TUTORIALES_MIENTRAS_TITULO", "Estructura Mientras");

        strings_es_int.Add("TUTORIALES_MIENTRAS_PLACA_1_TITULO", "Características");
        // Fits the console error about a Mientras with no condition.
        strings_es_int.Add("TUTORIALES_MIENTRAS_PLACA_1_EXPLICACION", "La estructura de control \"Mientras\" permite repetir las instrucciones en el interior de la estructura mientras se cumpla la condición dada. Un ejemplo del uso del mientras puede ser para que el perrobot siga excavando mientras todavía haya tierra en el casillero.");
    }

    /// <summary>
    /// Adds the Argentine Spanish texts. The key set matches the neutral Spanish table. Only some
    /// values change, mainly confirmation prompts and advice using voseo forms such as "Recordá"
    /// and "querés". The same duplicate-key rule applies: the method can run once per dictionary,
    /// and a null dictionary throws on the first Add.
    /// </summary>
    public static void es_arg(Dictionary<string, string> strings_es_arg)
    {
        // Same order and keys as the neutral table. Only the values differ where the regional
        // wording changes.
        strings_es_arg.Add("ESCENARIOS_TITULO_PANEL_ROBOT", "Robot");
        strings_es_arg.Add("ESCENARIOS_TITULO_PANEL_INSTRUCCIONES", "Instrucciones");
        strings_es_arg.Add("ESCENARIOS_TITULO_PANEL_PROGRAMA", "Programa");

        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_TITULO", "Seleccionar Robot");
        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_NOMBRE", "Nombre");
        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_DESCRIPCION", "Descripción");
        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_LUGAR", "Dónde se consigue");
        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_INSTRUCCIONES", "Instrucciones");
        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_BOTON_CANCELAR", "Cancelar");
        strings_es_arg.Add("ESCENARIOS_SELECCION_ROBOT_BOTON_SELECCIONAR", "Seleccionar");

        strings_es_arg.Add("ESCENARIOS_MENU_CAMARA", "Cambiar cámara");
        strings_es_arg.Add("ESCENARIOS_MENU_GUIAS", "Guías");
        strings_es_arg.Add("ESCENARIOS_MENU_INSIGNIA", "Insignia conseguida");
        strings_es_arg.Add("ESCENARIOS_MENU_SALIR", "Volver al planeta");

        strings_es_arg.Add("ESCENARIOS_GUIAS_TITULO", "Guías");
        strings_es_arg.Add("ESCENARIOS_GUIAS_INTRODUCCION", "Introducción");
        strings_es_arg.Add("ESCENARIOS_GUIAS_PIEZA", "Casillero Pieza");
        strings_es_arg.Add("ESCENARIOS_GUIAS_PARED", "Casillero Pared");
        strings_es_arg.Add("ESCENARIOS_GUIAS_AGUA", "Casillero Agua");
        strings_es_arg.Add("ESCENARIOS_GUIAS_COFRE", "Casillero Cofre");
        strings_es_arg.Add("ESCENARIOS_GUIAS_TIERRA", "Casillero Tierra");
        strings_es_arg.Add("ESCENARIOS_GUIAS_EXPLORADOR", "Robot Explorador");
        strings_es_arg.Add("ESCENARIOS_GUIAS_LASERBOT", "Robot Laserbot");
        strings_es_arg.Add("ESCENARIOS_GUIAS_DRONE", "Robot Drone");
        strings_es_arg.Add("ESCENARIOS_GUIAS_PERROBOT", "Robot Perrobot");
        strings_es_arg.Add("ESCENARIOS_GUIAS_SI", "Estructura Si");
        strings_es_arg.Add("ESCENARIOS_GUIAS_REPETIR", "Estructura Repetir");
        strings_es_arg.Add("ESCENARIOS_GUIAS_MIENTRAS", "Estructura Mientras");
        strings_es_arg.Add("ESCENARIOS_GUIAS_CERRAR", "Cerrar");

        strings_es_arg.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_CERRAR", "Cerrar");
        strings_es_arg.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_ANTERIOR", "Anterior");
        strings_es_arg.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_SIGUIENTE", "Seguiente");
        strings_es_arg.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_TERMINAR", "Terminar");

        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_BORRADO_TITULO", "Confirmación");
        // Voseo form; the neutral table uses "¿Está seguro...quiere" for the same key.
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_BORRADO_MENSAJE", "¿Estás seguro que querés borrar el programa?");
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_BORRADO_BOTON_CANCELAR", "Cancelar");
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_BORRADO_BOTON_CONFIRMAR", "Confirmar");
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_SALIR_TITULO", "Confirmación");
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_SALIR_MENSAJE", "¿Estás seguro que querés salir del escenario?");
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_SALIR_BOTON_CANCELAR", "Cancelar");
        strings_es_arg.Add("ESCENARIOS_CONFIRMACION_SALIR_BOTON_CONFIRMAR", "Confirmar");

        strings_es_arg.Add("ESCENARIOS_PANEL_FEEDBACK_TITULO", "¡Desafío superado!");
        strings_es_arg.Add("ESCENARIOS_PANEL_FEEDBACK_BOTON_REINTENTAR", "Reintentar");
        strings_es_arg.Add("ESCENARIOS_PANEL_FEEDBACK_BOTON_CONTINUAR", "Continuar");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_INSIGNIA_LEGENDARIO", "Insignia de programador legendario");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_INSIGNIA_INTERGALACTICO", "Insignia de programador intergaláctico");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_INSIGNIA_AVANZADO", "Insignia de programador avanzado");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_INSIGNIA_INTERMEDIO", "Insignia de programador intermedio");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_INSIGNIA_PRINCIPIANTE", "Insignia de programador principiante");
        // Same layout as the neutral table: a leading "\n" on each piece of advice, none on the
        // two closing praise strings.
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_ESTRUCURAS", "\n> Recordá que usar estructuras de control permite reducir la cantidad de instrucciones de un programa.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_CAMINO", "\n> Recordá encontrar el camino más corto para resolver el escenario.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_SI", "\n> Recordá que la estructura de control 'Si' permite ejecutar un conjunto de instrucciones en base a una condición.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_REPETIR", "\n> Recordá que la estructura de control 'Repetir' permite ejecutar un conjunto de instrucciones una cierta cantidad de veces.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_MIENTRAS", "\n> Recordá que la estructura de control 'Mientras' permite ejecutar un conjunto de instrucciones mientras se cumpla su condición.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_ADVERTENCIAS", "\n> Recordá verificar que la consola no muestre mensajes de amarillos de advertencia. Estos suelen darse cuando un robot intenta moverse hacia donde no puede.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_TODOS_COFRES", "\n> Recordá que debes verificar todos los cofres del escenario.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_TODAS_TIERRAS", "\n> Recordá que debes excavar todas las tierras del escenario.");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_LEGENDARIO", "> ¡Tu programa es legendario, felicitaciones!");
        strings_es_arg.Add("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_OPTIMO", "> Tu programa cumple con los más altos estandares de calidad.");

        // Voseo wording for the same key as the neutral table.
        strings_es_arg.Add("ESCENARIOS_PANEL_INSIGNIA_SIN_INSIGNIA", "Aun no conseguiste una insignia. Conseguí todas las piezas programando al robot para obtener una.");
        strings_es_arg.Add("ESCENARIOS_PANEL_INSIGNIA_BOTON_CERRAR", "Cerrar");

        strings_es_arg.Add("ESCENARIOS_CONSOLA_REPETIR_UNA_REPETICION", "> ADVERTENCIA: La estructura 'Repetir' tiene una sola repeticion.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_SI_SIN_CONDICION", "> ERROR: La estructura 'Si' debe tener una condición.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ESTRUCTURA_VACIA", "> ADVERTENCIA: La estructura de control está vacia.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_MIENTRAS_SIN_CONDICION", "> ERROR: La estructura 'Mientras' debe tener una condición.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_PROGRAMA_SIN_INSTRUCCIONES", "> ERROR: El programa debe contener al menos una instrucción.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_PROGRAMA_SIN_TERMINAR", "> ERROR: El programa debe finalizar con una instrucción 'Terminar'.");
        // Wording differs from the neutral table while the meaning stays the same.
        strings_es_arg.Add("ESCENARIOS_CONSOLA_TODAS_LAS_PIEZAS", "> ¡Felicitaciones, obtuviste todas las piezas del escenario!");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_NO_TODAS_LAS_PIEZAS", "> ADVERTENCIA: No se obtuvieron todas las piezas del escenario.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_PROGRAMA_ABORTADO", "> ADVERTENCIA: Programa abortado.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_ERROR_PREFIJO", "> ERROR: El robot ");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_DESTRUIR", " no puede ejecutar la instruccion 'Destruir'.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_EXCAVAR", " no puede ejecutar la instruccion 'Excavar'.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYTIERRA", " no puede evaluar la condición 'HayTierra'.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYPIEZA", " no puede evaluar la condición 'HayPieza'.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_NO_SE_PUEDE_AVANZAR", "> CUIDADO: No puedo avanzar hacia ese casillero.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_PIEZA_OBTENIDA", "> ¡Pieza obtenida!");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_NO_HAY_PIEZA", "> ERROR: No hay pieza en ese casillero.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_DAÑADO", "-El robot se ha dañado y debe ser reparado.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_ROBOT_DAÑADO_FIN_PROGRAMA", "-Fin del programa.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_FIN_PROGRAMA", "> Fin del programa. Volviendo a base.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_EXCAVAR_NO_TIERRA", "CUIDADO: No puedo excavar, no hay tierra.");
        strings_es_arg.Add("ESCENARIOS_CONSOLA_DESTRUIR_NO_PARED", "CUIDADO: No puedo destruir, no hay pared.");

        strings_es_arg.Add("ESCENARIOS_ROBOT_EXPLORADOR_NOMBRE", "Explorador");
        strings_es_arg.Add("ESCENARIOS_ROBOT_EXPLORADOR_DESCRIPCION", "El Explorador es el robot más básico del juego y solo posee la habilidad de desplazarse sobre terrenos vacios.");
        strings_es_arg.Add("ESCENARIOS_ROBOT_EXPLORADOR_LUGAR", "Este robot siempre está disponible.");
        strings_es_arg.Add("ESCENARIOS_ROBOT_LASERBOT_NOMBRE", "Laserbot");
        strings_es_arg.Add("ESCENARIOS_ROBOT_LASERBOT_DESCRIPCION", "Laserbot es un robot que posee la capacidad de destruir paredes y otros objetos con su poderoso rayo láser.");
        strings_es_arg.Add("ESCENARIOS_ROBOT_LASERBOT_LUGAR", "Se consigue al final del planeta 1");
        strings_es_arg.Add("ESCENARIOS_ROBOT_DRONE_NOMBRE", "Drone");
        strings_es_arg.Add("ESCENARIOS_ROBOT_DRONE_DESCRIPCION", "El robot Drone posee la capacidad de sobrevolar obstáculos como por ejempo el agua.");
        strings_es_arg.Add("ESCENARIOS_ROBOT_DRONE_LUGAR", "Este robot se consigue en un escenario del planeta 2");
        strings_es_arg.Add("ESCENARIOS_ROBOT_PERROBOT_NOMBRE", "Perrobot");
        strings_es_arg.Add("ESCENARIOS_ROBOT_PERROBOT_DESCRIPCION", "El robot Perrobot posee la capacidad de excavar la tierra para desenterrar objetos escondidos.");
        strings_es_arg.Add("ESCENARIOS_ROBOT_PERROBOT_LUGAR", "Se consigue en un escenario del planeta 2");

        strings_es_arg.Add("NOTIFICACION_JUEGO_GUARDADO", "Juego guardado.");
        strings_es_arg.Add("NOTIFICACION_ERROR_OBTENER_PROGRESO", "Error al obtener el progreso para el escenario.");
        strings_es_arg.Add("NOTIFICACION_SERVIDOR_NO_RESPONDE", "El servidor no responde o se perdió conexión.");
        strings_es_arg.Add("NOTIFICACION_ERROR_GUARDAR", "Error al guardar el juego.");

        // The same self-named keys as the neutral table; their values are also unchanged here.
        strings_es_arg.Add("Avanzar", "Avanzar");
        strings_es_arg.Add("Izquierda", "Izquierda");
        strings_es_arg.Add("Derecha", "Derecha");
        strings_es_arg.Add("Agarrar", "Agarrar");
        strings_es_arg.Add("Terminar", "Terminar");
        strings_es_arg.Add("Repetir", "Repetir");
        strings_es_arg.Add("Si", "Si");
        strings_es_arg.Add("Mientras", "Mientras");
        strings_es_arg.Add("Hay Pieza", "Hay Pieza");
        strings_es_arg.Add("Destruir", "Destruir");
        strings_es_arg.Add("Excavar", "Excavar");
        strings_es_arg.Add("Hay Tierra", "Hay Tierra");
        strings_es_arg.Add("Explorador", "Explorador");
        strings_es_arg.Add("Perrobot", "Perrobot");
        strings_es_arg.Add("Laserbot", "Laserbot");
        strings_es_arg.Add("Drone", "Drone");

        //------------------------------------------------------
        // Tutoriales
        //------------------------------------------------------

        strings_es_arg.Add("TUTORIALES_INTERFAZ_TITULO", "Interfaz");
        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_1_TITULO", "Selección de Robot");
        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_1_EXPLICACION", "Lo primero que debes hacer es seleccionar un robot. Para esto simplemente clickea en la imagen de uno de los robots y presiona el botón \"Seleccionar\". Una vez que elijas uno, puedes cambiarlo cuantas veces quieras.");

        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_2_TITULO", "Construcción del programa");
        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_2_EXPLICACION", "Para programar al robot debes arrastrar las instrucciones disponibles al panel de programa. Recuerda que puedes reacomodarlas cuantas veces quieras y eliminarlas arrastrandolas fuera del panel.");

        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_3_TITULO", "Controles de programa");
        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_3_EXPLICACION", "Una vez construido tu programa, puedes apretar el botón verde de play para que el robot lo ejecute. El botón rojo de borrado te permite borrar todo tu programa y empezar de cero. El regulador de la izquierda controla la velocidad con la que el robot ejecuta el programa.");

        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_4_TITULO", "Menú lateral");
        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_4_EXPLICACION", "En la sección izquierda de la pantalla, se tiene un menú con cuatro opciones. \nBotón azul: te permite cambiar la cámara. \nBotón verde: te permite acceder a las guías disponibles si necesitas ayuda. \nBotón amarillo: te permite ver la medalla que conseguiste al ganar el escenario. \nBotón rojo: te permite salir del escenario.");

        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_5_TITULO", "Consola");
        strings_es_arg.Add("TUTORIALES_INTERFAZ_PLACA_5_EXPLICACION", "La consola muestra distintos tipos de mensajes: \nMensajes verdes: mensajes comunes. \nMensajes amarillos: advierten que algo se podría estar haciendo mejor. \nMensajes rojos: errores graves.");

        strings_es_arg.Add("TUTORIALES_OBJETIVO_TITULO", "Introducción");

        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_1_TITULO", "Escenarios de programación");
        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_1_EXPLICACION", "Bienvenido a los escenarios de programación, aquí deberás poner a prueba tus habilidades programando a un robot para que agarre todas las piezas en el mapa. Para esto deberás encontrar el camino más conveniente y sortear todos los obstáculos presentes.");

        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_2_TITULO", "Selección de robot");
        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_2_EXPLICACION", "Lo primero que deberás hacer será seleccionar el robot indicado para el escenario, para esto deberás clickear su imagen y se mostrará la información sobre el robot, si te parece que es el indicado puedes apretar el botón \"seleccionar\" para seleccionarlo. Si luego de seleccionarlo lo quieres cambiar, puedes apretar el botón azul a la derecha de la imagen del robot para volver a seleccionar otro.");

        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_3_TITULO", "Construcción de programa");
        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_3_EXPLICACION", "Para que el robot agarre todas las piezas, éste debe ser programado arrastrando las instrucciones de la izquierda hacia el programa. Cada instrucción representa un movimiento del robot. Las instrucciones pueden ser reacomodadas en el programa y pueden ser eliminadas arrastrandolas fuera del panel. No olvides finalizar tu programa con la instrucción \"terminar\". \nPara ejecutar el programa debes presionar el botón verde y el robot comenzará a moverse.Con el regulador de la izquierda podrás controlar la velocidad del robot.");

        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_4_TITULO", "Menú lateral");
        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_4_EXPLICACION", "En la sección derecha de la pantalla se encuentra el menú lateral. \nEl botón azul permite cambiar la cámara. \nEl botón verde permite ver los videos de ayuda. \nEl botón amarillo permite ver la insignia conseguida. \nEl botón rojo permite salir del escenario.");

        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_5_TITULO", "Consola");
        strings_es_arg.Add("TUTORIALES_OBJETIVO_PLACA_5_EXPLICACION", "La consola muestra mensajes importantes relacionados a tu programa. Estos mensajes pueden ser verdes, si son mensajes normales; amarillos, si son mensajes de advertencia; o rojos, si son mensajes de errores críticos.");

        strings_es_arg.Add("TUTORIALES_AGUA_TITULO", "Casillero Agua");

        strings_es_arg.Add("TUTORIALES_AGUA_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_AGUA_PLACA_1_EXPLICACION", "El agua es un obstáculo por el cual no se puede avanzar. Deberás encontrar un camino alternativo para sortearla.");

        strings_es_arg.Add("TUTORIALES_COFRE_TITULO", "Casillero Cofre");

        strings_es_arg.Add("TUTORIALES_COFRE_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_COFRE_PLACA_1_EXPLICACION", "Los cofres son obstáculos por los cuales no se pueden avanzar. El único robot capaz de posicionarse sobre ellos y abrirlos es el Drone. Dentro de ellos puede o no haber una pieza. Recuerda asegurarte de que no esté vacío antes de ejecutar la instrucción agarrar.");

        strings_es_arg.Add("TUTORIALES_TIERRA_TITULO", "Casillero Tierra");

        strings_es_arg.Add("TUTORIALES_TIERRA_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_TIERRA_PLACA_1_EXPLICACION", "La tierra es un casillero especial en el cual puede o no haber una pieza enterrada. El único robot capaz de remover la tierra es el Perrobot gracias a su instrucción \"excavar\". La cantidad de veces que se debe excavar para remover toda la tierra puede variar.");

        strings_es_arg.Add("TUTORIALES_PARED_TITULO", "Casillero Pared");

        strings_es_arg.Add("TUTORIALES_PARED_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_PARED_PLACA_1_EXPLICACION", "Las paredes son obstáculos por los cuales no se puede avanzar. Deberás encontrar un camino alternativo para sortearlas.");

        strings_es_arg.Add("TUTORIALES_PIEZA_TITULO", "Casillero Pieza");

        strings_es_arg.Add("TUTORIALES_PIEZA_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_PIEZA_PLACA_1_EXPLICACION", "Las piezas se encuentran distribuidas por el mapa y deben ser recuperadas por el robot. Para que el robot agarre la pieza debe posicionarse sobre ella y ejecutar la instrucción \"Agarrar\". Ten cuidado de no intentar agarrar una pieza donde no la hay, ya que el programa terminará con un error crítico.");

        strings_es_arg.Add("TUTORIALES_DRONE_TITULO", "Robot Drone");

        strings_es_arg.Add("TUTORIALES_DRONE_PLACA_1_TITULO", "Introducción");
        strings_es_arg.Add("TUTORIALES_DRONE_PLACA_1_EXPLICACION", "El robot Drone es un ágil vehículo volador producto de años de investigación por parte de los mejores científicos mendocinos. Sus potentes motores le permiten elevarse a grandes alturas y volar por encima de los obstáculos más complicados.");

        strings_es_arg.Add("TUTORIALES_DRONE_PLACA_2_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_DRONE_PLACA_2_EXPLICACION", "Este robot posee las instrucciones básicas de movimiento e incorpora la condición \"Hay Pieza\" que le permite determinar si hay o no una pieza en el casillero donde se encuentra. La característica principal de este robot es que puede volar sobre cualquier obstáculo, ya sea agua, pared o cofre. Al posicionarse sobre un cofre, éste se abre y permite al robot obtener la pieza dentro. No olvides verificar que haya una pieza primero.");

        strings_es_arg.Add("TUTORIALES_EXPLORADOR_TITULO", "Robot Explorador");

        strings_es_arg.Add("TUTORIALES_EXPLORADOR_PLACA_1_TITULO", "Introducción");
        strings_es_arg.Add("TUTORIALES_EXPLORADOR_PLACA_1_EXPLICACION", "El robot Explorador es un versatil vehículo de exploración construido por los mejores científicos del norte argentino. Está alimentado completamente por energía solar y su antena está constantemente en búsqueda de mensajes del espacio exterior.");

        strings_es_arg.Add("TUTORIALES_EXPLORADOR_PLACA_2_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_EXPLORADOR_PLACA_2_EXPLICACION", "Este robot posee solo las instrucciones básicas de movimiento. \nLa instrucción \"Avanzar\" permite mover al robot un casillero hacia delante dependiendo de hacia donde esté orientado. \nLas instrucciones \"Derecha\" e \"Izquierda\" permiten al robot rotar hacia la derecha o izquierda respectivamente para orientarse hacia otra dirección.\nLa instrucción \"Agarrar\" permite al robot agarrar una pieza que se encuentre en su mismo casillero. \nLa instrucción \"Terminar\" indica el fin del programa.");

        strings_es_arg.Add("TUTORIALES_LASERBOT_TITULO", "Robot Laserbot");
        strings_es_arg.Add("TUTORIALES_LASERBOT_PLACA_1_TITULO", "Introducción");
        strings_es_arg.Add("TUTORIALES_LASERBOT_PLACA_1_EXPLICACION", "El robot Laserbot es un poderoso robot construido en Buenos Aires gracias a la colaboración de importantes científicos de la provincia. Posee una mirada intimidante y está equipado con un láser que le permite destruir obstáculos y abrirse paso por los terrenos más difíciles.");

        strings_es_arg.Add("TUTORIALES_LASERBOT_PLACA_2_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_LASERBOT_PLACA_2_EXPLICACION", "Este robot, además de poseer las instrucciones básicas de movimiento, cuenta con la instrucción \"Destruir\", que le permite romper una pared delante de él. Recuerda no ejecutar la instrucción destruir donde no haya una pared.");

        strings_es_arg.Add("TUTORIALES_PERROBOT_TITULO", "Robot Perrobot");

        strings_es_arg.Add("TUTORIALES_PERROBOT_PLACA_1_TITULO", "Introducción");
        strings_es_arg.Add("TUTORIALES_PERROBOT_PLACA_1_EXPLICACION", "El robot Perrobot es un intrépido canino electrónico desarrollado en la Patagonia por los más destacados científicos de la región. Está programado para detectar objetos enterrados a grandes profundidades y equipado con fuertes garras que le permiten excavar en los terrenos más duros.");

        strings_es_arg.Add("TUTORIALES_PERROBOT_PLACA_2_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_PERROBOT_PLACA_2_EXPLICACION", "Este robot posee las instrucciones básicas de movimiento, e incorpora la instrucción excavar, que le permite remover tierra en los casilleros excavables. Además, incorpora la condición \"Hay Pieza\", que le permite detectar si hay una pieza en el casillero donde se encuentra; y la condición \"Hay Tierra\", que le permite detectar si hay tierra para excavar en el casillero donde se encuentra. Recuerda que la cantidad de veces que se debe excavar en una misma tierra puede variar, por eso debes usar la condición \"Hay Tierra\".");

        strings_es_arg.Add("TUTORIALES_SI_TITULO", "Estructura Si");

        strings_es_arg.Add("TUTORIALES_SI_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_SI_PLACA_1_EXPLICACION", "La estructura de control \"Si\" permite controlar la ejecución del programa en base a una condición. Si la condición se cumple, se ejecutan las instrucciones en el interior de la estructura, sino se saltean por completo. Un ejemplo del uso del SI, puede ser para verificar que haya una pieza en un cierto casillero, cofre o tierra antes de intentar agarrarla.");

        strings_es_arg.Add("TUTORIALES_REPETIR_TITULO", "Estructura Repetir");

        strings_es_arg.Add("TUTORIALES_REPETIR_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_REPETIR_PLACA_1_EXPLICACION", "La estructura de control \"Repetir\" permite repetir una cierta cantidad de veces todas las instrucciones en el interior de la estructura. Un ejemplo del uso del repetir, puede ser para avanzar una cierta cantidad de veces en una misma dirección.");

        strings_es_arg.Add("TUTORIALES_MIENTRAS_TITULO", "Estructura Mientras");

        strings_es_arg.Add("TUTORIALES_MIENTRAS_PLACA_1_TITULO", "Características");
        strings_es_arg.Add("TUTORIALES_MIENTRAS_PLACA_1_EXPLICACION", "La estructura de control \"Mientras\" permite repetir las instrucciones en el interior de la estructura mientras se cumpla la condición dada. Un ejemplo del uso del mientras puede ser para que el perrobot siga excavando mientras todavía haya tierra en el casillero.");
    }

    /// <summary>
    /// Adds the English texts. The keys stay the Spanish identifiers used by the other two tables;
    /// only the values are English. Running it twice on one dictionary, or passing null, throws
    /// just as the other two methods do.
    /// </summary>
    public static void en(Dictionary<string, string> strings_en)
    {
        // The English table follows the same block order as both Spanish tables.
        strings_en.Add("ESCENARIOS_TITULO_PANEL_ROBOT", "Robot");
        strings_en.Add("ESCENARIOS_TITULO_PANEL_INSTRUCCIONES", "Instructions");
        strings_en.Add("ESCENARIOS_TITULO_PANEL_PROGRAMA", "Program");

        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_TITULO", "Select Robot");
        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_NOMBRE", "Name");
        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_DESCRIPCION", "Description");
        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_LUGAR", "Where to get");
        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_INSTRUCCIONES", "Instructions");
        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_BOTON_CANCELAR", "Cancel");
        strings_en.Add("ESCENARIOS_SELECCION_ROBOT_BOTON_SELECCIONAR", "Select");

        strings_en.Add("ESCENARIOS_MENU_CAMARA", "Change camera");
        strings_en.Add("ESCENARIOS_MENU_GUIAS", "Guides");
        strings_en.Add("ESCENARIOS_MENU_INSIGNIA", "Badge obtained");
        strings_en.Add("ESCENARIOS_MENU_SALIR", "Return to the planet");

        strings_en.Add("ESCENARIOS_GUIAS_TITULO", "Guides");
        strings_en.Add("ESCENARIOS_GUIAS_INTRODUCCION", "Introduction");
        strings_en.Add("ESCENARIOS_GUIAS_PIEZA", "Piece Block");
        strings_en.Add("ESCENARIOS_GUIAS_PARED", "Wall Block");
        strings_en.Add("ESCENARIOS_GUIAS_AGUA", "Water Block");
        strings_en.Add("ESCENARIOS_GUIAS_COFRE", "Chest Block");
        // "Land" is used for tierra in the English labels, and it matches the "IsThereLand"
        // condition name.
        strings_en.Add("ESCENARIOS_GUIAS_TIERRA", "Land Block");
        strings_en.Add("ESCENARIOS_GUIAS_EXPLORADOR", "Robot Explorer");
        strings_en.Add("ESCENARIOS_GUIAS_LASERBOT", "Robot Laserbot");
        strings_en.Add("ESCENARIOS_GUIAS_DRONE", "Robot Drone");
        // The Perrobot appears as "Dogbot" throughout the English values. The key is still
        // PERROBOT.
        strings_en.Add("ESCENARIOS_GUIAS_PERROBOT", "Dogbot Robot");
        strings_en.Add("ESCENARIOS_GUIAS_SI", "Structure If");
        strings_en.Add("ESCENARIOS_GUIAS_REPETIR", "Structure Repeat");
        strings_en.Add("ESCENARIOS_GUIAS_MIENTRAS", "Structure While");
        strings_en.Add("ESCENARIOS_GUIAS_CERRAR", "Close");

        strings_en.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_CERRAR", "Close");
        strings_en.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_ANTERIOR", "Previous");
        strings_en.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_SIGUIENTE", "Next");
        strings_en.Add("ESCENARIOS_PANEL_TUTORIALES_BOTON_TERMINAR", "Finish");

        strings_en.Add("ESCENARIOS_CONFIRMACION_BORRADO_TITULO", "Confirmation");
        strings_en.Add("ESCENARIOS_CONFIRMACION_BORRADO_MENSAJE", "Are you sure you want to delete the program?");
        strings_en.Add("ESCENARIOS_CONFIRMACION_BORRADO_BOTON_CANCELAR", "Cancel");
        strings_en.Add("ESCENARIOS_CONFIRMACION_BORRADO_BOTON_CONFIRMAR", "Confirm");
        strings_en.Add("ESCENARIOS_CONFIRMACION_SALIR_TITULO", "Confirmation");
        strings_en.Add("ESCENARIOS_CONFIRMACION_SALIR_MENSAJE", "Are you sure you want to leave the stage?");
        strings_en.Add("ESCENARIOS_CONFIRMACION_SALIR_BOTON_CANCELAR", "Cancel");
        strings_en.Add("ESCENARIOS_CONFIRMACION_SALIR_BOTON_CONFIRMAR", "Confirm");

        strings_en.Add("ESCENARIOS_PANEL_FEEDBACK_TITULO", "Challenge completed!");
        strings_en.Add("ESCENARIOS_PANEL_FEEDBACK_BOTON_REINTENTAR", "Retry");
        strings_en.Add("ESCENARIOS_PANEL_FEEDBACK_BOTON_CONTINUAR", "Continue");
        strings_en.Add("ESCENARIOS_FEEDBACK_INSIGNIA_LEGENDARIO", "Legendary programmer's Badge");
        strings_en.Add("ESCENARIOS_FEEDBACK_INSIGNIA_INTERGALACTICO", "Intergalactic Programmer Badge");
        strings_en.Add("ESCENARIOS_FEEDBACK_INSIGNIA_AVANZADO", "Advanced programmer Badge");
        strings_en.Add("ESCENARIOS_FEEDBACK_INSIGNIA_INTERMEDIO", "Intermediate programmer Badge");
        strings_en.Add("ESCENARIOS_FEEDBACK_INSIGNIA_PRINCIPIANTE", "Novice Programmer Badge");
        // Same layout as the Spanish tables: a leading "\n" on each piece of advice, none on the
        // two closing praise strings.
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_ESTRUCURAS", "\n> Remember that using control structures reduces the number of instructions in a program.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_CANT_INSTRUCCIONES_CAMINO", "\n> Remember to find the shortest way to solve the scenario.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_SI", "\n> Remember that the 'If' control structure allows you to execute a set of instructions based on a condition.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_REPETIR", "\n> Remember that the 'Repeat' control structure allows you to execute a set of instructions a certain number of times.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_ESTRUCTURA_MIENTRAS", "\n> Remember that the 'While' control structure allows you to execute a set of instructions while your condition is met.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_ADVERTENCIAS", "\n> Remember to verify that the console does not display yellow warning messages. These tend to occur when a robot tries to move where it can not.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_TODOS_COFRES", "\n> Remember that you must check all chests on the stage.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_TODAS_TIERRAS", "\n> Remember that you must excavate all the land on the stage.");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_LEGENDARIO", "> Your program is legendary, congratulations!");
        strings_en.Add("ESCENARIOS_FEEDBACK_CONSEJO_PROGRAMA_OPTIMO", "> Your program meets the highest quality standards.");

        strings_en.Add("ESCENARIOS_PANEL_INSIGNIA_SIN_INSIGNIA", "You have not got a badge yet. Get all the pieces by programming the robot to get them.");
        strings_en.Add("ESCENARIOS_PANEL_INSIGNIA_BOTON_CERRAR", "Close");

        // English console messages use WARNING, ERROR and CAUTION where the Spanish tables use
        // ADVERTENCIA, ERROR and CUIDADO.
        strings_en.Add("ESCENARIOS_CONSOLA_REPETIR_UNA_REPETICION", "> WARNING: The 'Repeat' structure has only one repetition.");
        strings_en.Add("ESCENARIOS_CONSOLA_SI_SIN_CONDICION", "> ERROR: The 'If' structure must have a condition.");
        strings_en.Add("ESCENARIOS_CONSOLA_ESTRUCTURA_VACIA", "> WARNING: The control structure is empty.");
        strings_en.Add("ESCENARIOS_CONSOLA_MIENTRAS_SIN_CONDICION", "> ERROR: The 'While' structure must have a condition.");
        strings_en.Add("ESCENARIOS_CONSOLA_PROGRAMA_SIN_INSTRUCCIONES", "> ERROR: The program must contain at least one instruction.");
        // Quotes 'Finish', which is the English value of the "Terminar" key. Renaming that
        // instruction label means editing this message too.
        strings_en.Add("ESCENARIOS_CONSOLA_PROGRAMA_SIN_TERMINAR", "> ERROR: The program must end with a 'Finish' instruction.");
        strings_en.Add("ESCENARIOS_CONSOLA_TODAS_LAS_PIEZAS", "> Congratulations, you have obtained all the pieces of the stage!");
        strings_en.Add("ESCENARIOS_CONSOLA_NO_TODAS_LAS_PIEZAS", "> WARNING: Not all parts of the stage have been obtained.");
        strings_en.Add("ESCENARIOS_CONSOLA_PROGRAMA_ABORTADO", "> WARNING: Program aborted.");
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_ERROR_PREFIJO", "> ERROR: The robot ");
        // These four fragments begin with a non-breaking space (U+00A0), where the Spanish tables
        // use an ordinary leading space. Either way the fragment is appended straight after the
        // robot's name, which follows the prefix "> ERROR: The robot ". Deleting the leading
        // character runs the name into the message, as in "The robot Explorercan not...".
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_DESTRUIR", "\u00A0you can not execute the 'Destroy' instruction.");
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_EXCAVAR", "\u00A0you can not execute the 'Excavate' instruction.");
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYTIERRA", "\u00A0can not evaluate the condition 'IsThereLand'.");
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYPIEZA", "\u00A0can not evaluate the condition 'IsTherePiece'.");
        strings_en.Add("ESCENARIOS_CONSOLA_NO_SE_PUEDE_AVANZAR", "> CAUTION: I can not move towards that Block.");
        strings_en.Add("ESCENARIOS_CONSOLA_PIEZA_OBTENIDA", "> Piece obtained!");
        strings_en.Add("ESCENARIOS_CONSOLA_NO_HAY_PIEZA", "> ERROR: There is no piece in that box.");
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_DAÑADO", "-The robot has been damaged and must be repaired.");
        strings_en.Add("ESCENARIOS_CONSOLA_ROBOT_DAÑADO_FIN_PROGRAMA", "-End of the program.");
        strings_en.Add("ESCENARIOS_CONSOLA_FIN_PROGRAMA", "> End of the program. Returning to base.");
        strings_en.Add("ESCENARIOS_CONSOLA_EXCAVAR_NO_TIERRA", "CAUTION: I can not dig, there is no land.");
        strings_en.Add("ESCENARIOS_CONSOLA_DESTRUIR_NO_PARED", "CAUTION: I can not destroy, there is no wall.");

        strings_en.Add("ESCENARIOS_ROBOT_EXPLORADOR_NOMBRE", "Explorer");
        strings_en.Add("ESCENARIOS_ROBOT_EXPLORADOR_DESCRIPCION", "The Explorer is the most basic robot in the game and only has the ability to move on empty terrain.");
        strings_en.Add("ESCENARIOS_ROBOT_EXPLORADOR_LUGAR", "This robot is always available.");
        strings_en.Add("ESCENARIOS_ROBOT_LASERBOT_NOMBRE", "Laserbot");
        strings_en.Add("ESCENARIOS_ROBOT_LASERBOT_DESCRIPCION", "Laserbot is a robot that has the ability to destroy walls and other objects with its powerful laser beam.");
        strings_en.Add("ESCENARIOS_ROBOT_LASERBOT_LUGAR", "It is obtained at the end of the planet 1");
        strings_en.Add("ESCENARIOS_ROBOT_DRONE_NOMBRE", "Drone");
        strings_en.Add("ESCENARIOS_ROBOT_DRONE_DESCRIPCION", "The Drone robot has the ability to overfly obstacles such as water.");
        strings_en.Add("ESCENARIOS_ROBOT_DRONE_LUGAR", "This robot is obtained in a scenario of the planet 2");
        // The English robot name differs from the Spanish one. Key lookups must still use the
        // Spanish key.
        strings_en.Add("ESCENARIOS_ROBOT_PERROBOT_NOMBRE", "Dogbot");
        strings_en.Add("ESCENARIOS_ROBOT_PERROBOT_DESCRIPCION", "The Dogbot robot has the ability to excavate the earth to unearth hidden objects.");
        strings_en.Add("ESCENARIOS_ROBOT_PERROBOT_LUGAR", "It is obtained in a scenario of the planet 2");

        strings_en.Add("NOTIFICACION_JUEGO_GUARDADO", "Game saved.");
        strings_en.Add("NOTIFICACION_ERROR_OBTENER_PROGRESO", "Error while obtaining progress for the scenario.");
        strings_en.Add("NOTIFICACION_SERVIDOR_NO_RESPONDE", "The server does not respond or connection was lost.");
        strings_en.Add("NOTIFICACION_ERROR_GUARDAR", "Error saving the game.");

        // The keys stay in Spanish while the values are English. Any code that indexes this table
        // with a Spanish instruction or robot name gets the English label back. The keys must
        // match the other two tables exactly, including the space in "Hay Pieza" and "Hay Tierra".
        strings_en.Add("Avanzar", "Move");
        strings_en.Add("Izquierda", "Left");
        strings_en.Add("Derecha", "Right");
        strings_en.Add("Agarrar", "Grab");
        strings_en.Add("Terminar", "Finish");
        strings_en.Add("Repetir", "Repeat");
        strings_en.Add("Si", "If");
        strings_en.Add("Mientras", "While");
        // This value also appears, quoted, in the console fragment for
        // ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYPIEZA and in the Drone tutorial. Renaming it here
        // leaves those sentences using the old name unless they are edited too.
        strings_en.Add("Hay Pieza", "IsTherePiece");
        strings_en.Add("Destruir", "Destroy");
        strings_en.Add("Excavar", "Excavate");
        // The same name is quoted in the console fragment for
        // ESCENARIOS_CONSOLA_ROBOT_NO_PUEDE_HAYTIERRA and in the Dogbot tutorial. Keep the three
        // in step.
        strings_en.Add("Hay Tierra", "IsThereLand");
        strings_en.Add("Explorador", "Explorer");
        // The Spanish key "Perrobot" maps to the English name used in the robot card above.
        strings_en.Add("Perrobot", "Dogbot");
        strings_en.Add("Laserbot", "Laserbot");
        strings_en.Add("Drone", "Drone");

        //------------------------------------------------------
        // Tutoriales
        //------------------------------------------------------

        strings_en.Add("TUTORIALES_INTERFAZ_TITULO", "Interface");
        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_1_TITULO", "Robot selection");
        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_1_EXPLICACION", "The first thing you should do is select a robot. For this simply click on the image of one of the robots and press the \"Select\" button. Once you choose one, you can change it as many times as you want.");

        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_2_TITULO", "Construction of the program");
        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_2_EXPLICACION", "To program the robot you must drag the available instructions to the program panel. Remember that you can rearrange them as many times as you want and delete them by dragging them out of the panel.");

        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_3_TITULO", "Program controls");
        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_3_EXPLICACION", "Once your program is built, you can press the green play button for the robot to execute it. The red erase button allows you to erase your entire program and start from scratch. The regulator on the left controls the speed with which the robot executes the program.");

        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_4_TITULO", "Lateral Menu");
        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_4_EXPLICACION", "In the left section of the screen, you have a menu with four options. \nBlue button: allows you to change the camera. \nGreen button: allows you to access the available guides if you need help. \nYellow button: allows you to see the medal you won when you won the stage. \nRed button: allows you to exit the stage.");

        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_5_TITULO", "Console");
        strings_en.Add("TUTORIALES_INTERFAZ_PLACA_5_EXPLICACION", "The console displays different types of messages: \nGreen messages: common messages. \nYellow messages: they warn that something could be doing better. \nRed messages: serious errors.");

        strings_en.Add("TUTORIALES_OBJETIVO_TITULO", "Introduction");

        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_1_TITULO", "Programming scenarios");
        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_1_EXPLICACION", "Welcome to the programming scenarios, here you must test your skills by programming a robot to grab all the pieces on the map. For this you must find the most convenient way and overcome all present obstacles.");

        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_2_TITULO", "Robot selection");
        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_2_EXPLICACION", "The first thing you must do is select the robot indicated for the scenario, for this you must click on its image and the information about the robot will be shown, if you think it is the right one you can press the \"select\" button to select it. If after selecting it you want to change it, you can press the blue button on the right of the robot image to select another one again.");

        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_3_TITULO", "Program construction");
        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_3_EXPLICACION", "In order for the robot to grasp all the pieces, it must be programmed by dragging the instructions from the left to the program. Each instruction represents a movement of the robot. The instructions can be rearranged in the program and can be removed by dragging them out of the panel. Do not forget to end your program with the instruction \"Finish\". \nTo run the program, you must press the green button and the robot will start to move. With the controller on the left you can control the speed of the robot.");

        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_4_TITULO", "Lateral Menu");
        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_4_EXPLICACION", "In the right section of the screen is the side menu. \nThe blue button allows you to change the camera. \nThe green button allows you to view the help videos. \nThe yellow button allows you to see the badge achieved. \nThe red button allows you to exit the stage.");

        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_5_TITULO", "Console");
        strings_en.Add("TUTORIALES_OBJETIVO_PLACA_5_EXPLICACION", "The console displays important messages related to your program. These messages can be green, if they are normal messages; yellow, if they are warning messages; or red, if they are critical error messages.");

        strings_en.Add("TUTORIALES_AGUA_TITULO", "Water Block");

        strings_en.Add("TUTORIALES_AGUA_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_AGUA_PLACA_1_EXPLICACION", "Water is an obstacle by which you can not move forward. You will have to find an alternative way to get around it.");

        strings_en.Add("TUTORIALES_COFRE_TITULO", "Chest Block");

        strings_en.Add("TUTORIALES_COFRE_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_COFRE_PLACA_1_EXPLICACION", "The chests are obstacles that can not be advanced. The only robot capable of positioning on them and opening them is the Drone. Within them may or may not have a piece. Remember to make sure it is not empty before executing the grab instruction.");

        strings_en.Add("TUTORIALES_TIERRA_TITULO", "Land Block");

        strings_en.Add("TUTORIALES_TIERRA_PLACA_1_TITULO", "Characteristics");
        // Quotes "excavate " with a trailing space inside the quotation marks.
        strings_en.Add("TUTORIALES_TIERRA_PLACA_1_EXPLICACION", "The earth is a special Block in which there may or may not be a buried piece. The only robot capable of removing the earth is the Dogbot thanks to its instruction \"excavate \". The number of times that must be excavated to remove all the land may vary.");

        strings_en.Add("TUTORIALES_PARED_TITULO", "Block Wall");

        strings_en.Add("TUTORIALES_PARED_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_PARED_PLACA_1_EXPLICACION", "The walls are obstacles that can not be advanced. You must find an alternative way to get around them.");

        strings_en.Add("TUTORIALES_PIEZA_TITULO", "Piece Block");

        strings_en.Add("TUTORIALES_PIEZA_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_PIEZA_PLACA_1_EXPLICACION", "The pieces are distributed on the map and must be recovered by the robot. In order for the robot to grab the piece, it must be positioned on it and execute the instruction \"Grab\". Be careful not to try to grab a piece where there is none, since the program will end with a critical error.");

        strings_en.Add("TUTORIALES_DRONE_TITULO", "Robot Drone");

        strings_en.Add("TUTORIALES_DRONE_PLACA_1_TITULO", "Introduction");
        strings_en.Add("TUTORIALES_DRONE_PLACA_1_EXPLICACION", "The robot Drone is an agile flying vehicle product of years of research by the best scientists from Mendoza. Its powerful engines allow you to rise to great heights and fly over the most complicated obstacles.");

        strings_en.Add("TUTORIALES_DRONE_PLACA_2_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_DRONE_PLACA_2_EXPLICACION", "This robot has the basic instructions of movement and incorporates the condition \"IsTherePiece\" that allows you to determine whether or not there is a piece in the box where it is. The main feature of this robot is that it can fly over any obstacle, be it water, wall or chest. When positioned on a chest, it opens and allows the robot to get the part inside. Do not forget to verify that there is a piece first.");

        strings_en.Add("TUTORIALES_EXPLORADOR_TITULO", "Robot Explorer");

        strings_en.Add("TUTORIALES_EXPLORADOR_PLACA_1_TITULO", "Introduction");
        strings_en.Add("TUTORIALES_EXPLORADOR_PLACA_1_EXPLICACION", "The Explorer robot is a versatile exploration vehicle built by the best scientists in northern Argentina. It is powered entirely by solar energy and its antenna is constantly searching for messages from outer space.");

        strings_en.Add("TUTORIALES_EXPLORADOR_PLACA_2_TITULO", "Characteristics");
        // Quotes the English instruction labels "Move", "Right", "Left", "Grab" and "Finish".
        // These must stay in step with the instruction label block above.
        strings_en.Add("TUTORIALES_EXPLORADOR_PLACA_2_EXPLICACION", "This robot has only the basic instructions of movement. \nThe instruction \"Move\" allows the robot to move a Block forward depending on where it is oriented. \nThe instructions \"Right\" and \"Left\" allow the robot to rotate clockwise or counterclockwise respectively to face another direction. \nThe command \"Grab\" allows the robot to grab a piece that is in his same Block. \nThe instruction \"Finish\" indicates the end of the program.");

        strings_en.Add("TUTORIALES_LASERBOT_TITULO", "Robot Laserbot");
        strings_en.Add("TUTORIALES_LASERBOT_PLACA_1_TITULO", "Introduction");
        strings_en.Add("TUTORIALES_LASERBOT_PLACA_1_EXPLICACION", "The Laserbot robot is a powerful robot built in Buenos Aires thanks to the collaboration of important scientists of the province. It has an intimidating look and is equipped with a laser that allows you to destroy obstacles and make your way through the most difficult terrain.");

        strings_en.Add("TUTORIALES_LASERBOT_PLACA_2_TITULO", "Characteristics");
        // Quotes "Destroy " with a trailing space inside the quotation marks.
        strings_en.Add("TUTORIALES_LASERBOT_PLACA_2_EXPLICACION", "This robot, in addition to having the basic instructions of movement, has the instruction \"Destroy \", which allows you to break a wall in front of it. Remember not to execute the destroy instruction where there is no wall.");

        strings_en.Add("TUTORIALES_PERROBOT_TITULO", "Dogbot Robot");

        strings_en.Add("TUTORIALES_PERROBOT_PLACA_1_TITULO", "Introduction");
        strings_en.Add("TUTORIALES_PERROBOT_PLACA_1_EXPLICACION", "The Dogbot robot is an intrepid electronic canine developed in Patagonia by the most outstanding scientists in the region. It is programmed to detect objects buried at great depths and equipped with strong claws that allow it to dig in the hardest terrain.");

        strings_en.Add("TUTORIALES_PERROBOT_PLACA_2_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_PERROBOT_PLACA_2_EXPLICACION", "This robot has the basic instructions for movement, and incorporates the excavate instruction, which allows you to remove earth in excavable boxes. In addition, it incorporates the condition \"IsTherePiece\", which allows you to detect if there is a piece in the box where it is located; and the condition \"IsThereLand\" which allows you to detect if there is dirt to dig in the box where it is. Remember that the number of times you must dig in the same land may vary, so you must use the condition \"IsThereLand\".");

        strings_en.Add("TUTORIALES_SI_TITULO", "Structure If");

        strings_en.Add("TUTORIALES_SI_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_SI_PLACA_1_EXPLICACION", "The control structure \"If\" allows controlling the execution of the program based on a condition. If the condition is met, the instructions inside the structure are executed, otherwise they are skipped completely. An example of the use of the IF, can be to verify that there is a piece in a certain Block, chest or ground before trying to grab it.");

        strings_en.Add("TUTORIALES_REPETIR_TITULO", "Structure Repeat");

        strings_en.Add("TUTORIALES_REPETIR_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_REPETIR_PLACA_1_EXPLICACION", "The control structure \"Repeat\" allows to repeat a certain number of times all the instructions inside the structure. An example of the use of repeating may be to advance a certain number of times in the same direction.");

        strings_en.Add("TUTORIALES_MIENTRAS_TITULO", "Structure While");

        strings_en.Add("TUTORIALES_MIENTRAS_PLACA_1_TITULO", "Characteristics");
        strings_en.Add("TUTORIALES_MIENTRAS_PLACA_1_EXPLICACION", "The control structure \"While\" allows to repeat the instructions inside the structure while the given condition is fulfilled. An example of the use of while it may be for the dogbot to continue excavating while there is still land in the Block.");
    }

}
