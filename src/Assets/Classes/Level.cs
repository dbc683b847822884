/*
 * Builds one numbered level of a Spanish-language chess quiz: the constructor picks a title, an
 * intro text and an ordered list of multiple-choice questions based on the level number. Numbers 1
 * through 7 each fill the list inline with Question objects. Each one is built from a prompt, four
 * option strings, a 1-based integer and three trailing strings, and some are tagged through
 * addAchievement right after they are added. Each new Level(n) builds its own list with fresh
 * Question objects, so two instances of the same number hold separate lists with equal content.
 * Any other number leaves name and explanation null and the list empty.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Assets.Classes
{
    /// <summary>
    /// Holds only data: the public fields are set once inside the constructor, callers read them
    /// directly, and nothing in this class changes them afterwards.
    /// </summary>
    public class Level
    {
        /// <summary>
        /// Stores the number exactly as passed, even when no branch matches it, so a caller can
        /// hold a Level numbered 9 or 0 that has no name and no questions.
        /// </summary>
        public int number;
        /// <summary>
        /// Title for the level; only the matching branch assigns it, so it stays null for any
        /// number outside 1 to 7.
        /// </summary>
        public string name;
        /// <summary>
        /// Introductory text for the level, assigned in the same branch as name and left null by
        /// the same rule.
        /// </summary>
        public string explanation;
        /// <summary>
        /// Ordered question list where order carries meaning: prompts such as the repeated '¿Qué
        /// valor numérico tiene?', '¿Y filas?' or 'Siguiendo la pregunta anterior' only make sense
        /// right after the question before them. Never null once the constructor returns.
        /// </summary>
        public List<Question> questions;

        /// <summary>
        /// Does not check num: zero, negatives and values above 7 fall through every branch without
        /// error. The branches are mutually exclusive, so at most one level's content is ever
        /// loaded.
        /// </summary>
        public Level(int num)
        {
            number = num;
            // Created before the branches so that an unmatched number still yields an empty list
            // rather than a null one.
            questions = new List<Question>();

            if (number == 1)
            {
                name = "El ABC del ajedrez";
                explanation = "En este nivel desarrollarás los conceptos básicos del ajedrez.";

                // Arguments by position: prompt, four options, a 1-based integer, then three
                // strings. Here the integer 3 lines up with the third option '64', the value the
                // first trailing string derives from 8 × 8. In every call in this file the integer
                // is between 1 and 4, and wherever an option is an empty string the integer never
                // points at it.
                questions.Add(new Question("¿Cuántas casillas tiene un tablero de ajedrez?", "32", "18", "64", "72", 3, "8 columnas por 8 filas da un total de 64", "", ""));
                // Worked number from the trailing text: 64 / 2 = 32, the second option, so the
                // integer is 2.
                questions.Add(new Question("¿Cuántas casillas son blancas?", "16", "32", "24", "36", 2, "La mitad de las filas son blancas, por tanto 64 entre 2 da un total de 32", "", ""));
                // From here on the last trailing string holds a dotted key of the form
                // level.position ('1.3' for the third question), while the first two questions
                // pass it empty.
                questions.Add(new Question("¿Cuántas columnas tiene un tablero de ajedrez?", "12", "6", "8", "10", 3, "", "", "1.3"));
                questions.Add(new Question("¿Y filas?", "12", "8", "10", "6", 2, "", "", "1.4"));
                questions.Add(new Question("Para que un tablero de ajedrez  este bien colocado el cuadro blanco ha de estar:", "A la derecha del jugador de las blancas", "A la izquierda del jugador de las negras", "A la derecha de ambos jugadores", "Ninguna es correcta", 3, "", "", "1.5"));
                // The trailing text adds 8 white and 8 black pawns, matching the fourth option
                // '16' and integer 4.
                questions.Add(new Question("¿Cuántos peones hay en total?", "6", "8", "9", "16", 4, "8 peones blancos y 8 negros", "", ""));
                // Depends on its position right after the pawn count: the prompt names no piece,
                // so moving it would leave it without a subject. The same pairing repeats for the
                // knight, bishop, rook, queen and king below.
                questions.Add(new Question("¿Qué valor numérico tiene?", "1 punto", "2 puntos", "0 puntos porque los peones no sirven para nada", "9-10 puntos porque puede convertirse en Dama", 1, "", "", ""));
                questions.Add(new Question("¿Cuántos caballos hay en total?", "2", "6", "4", "3", 3, "", "", ""));
                questions.Add(new Question("¿Qué valor numérico tiene?", "Según el número de saltos que pueda dar", "3 puntos", "4 puntos", "5 puntos", 2, "", "", ""));
                questions.Add(new Question("¿Cuántos alfiles hay en total?", "3", "6", "4", "2", 3, "", "", ""));
                questions.Add(new Question("¿Qué valor numérico tiene?", "4 puntos", "3 puntos", "5 puntos", "2 puntos", 2, "", "", ""));
                questions.Add(new Question("¿Cuántas torres hay en total?", "3", "6", "4", "2", 3, "", "", ""));
                questions.Add(new Question("¿Qué valor numérico tiene?", "5 puntos", "4 puntos", "6 puntos", "3 puntos", 1, "", "", ""));
                questions.Add(new Question("¿Cuántas damas hay en total?", "3", "4", "2", "1", 3, "", "", ""));
                // addAchievement always targets questions[Count - 1], so it must run directly
                // after the Add it belongs to; run later, it would tag whichever question was
                // added last. This name tags five questions in a row, and every call passes 5, the
                // number of questions carrying it.
                questions[questions.Count - 1].addAchievement("Lógica para Dummies", 5);

                questions.Add(new Question("¿Qué valor numérico tiene?", "10 puntos", "8 puntos", "9-10 puntos", "11 puntos", 3, "", "", ""));
                questions[questions.Count - 1].addAchievement("Lógica para Dummies", 5);

                questions.Add(new Question("¿Cuántos reyes hay?", "2", "4", "1", "Ninguna de las anteriores es correcta", 1, "", "", ""));
                questions[questions.Count - 1].addAchievement("Lógica para Dummies", 5);

                questions.Add(new Question("¿Qué valor numérico tiene?", "20 puntos", "11 puntos", "100 puntos", "No tiene valor o su valor es infinito", 4, "", "", ""));
                questions[questions.Count - 1].addAchievement("Lógica para Dummies", 5);

                questions.Add(new Question("Según el valor numérico de las piezas:", "El valor de las piezas puede cambiar a lo largo de la partida", "El valor de las piezas solo importa en los finales …", "El valor de las piezas es inalterable", "El valor de las piezas no sirve para valorar las posiciones", 1, "", "", ""));
                // Fifth and last question tagged with this name, which matches the 5 passed on
                // each of the five calls.
                questions[questions.Count - 1].addAchievement("Lógica para Dummies", 5);
            }

            else if (number == 2)
            {
                // Level 2 content: piece mobility and board geometry, with dotted keys 2.1 to 2.9
                // for the first nine questions.
                name = "El poder de las piezas";
                explanation = "En este nivel aprenderás el movimiento y la fuerza que pueden ejercer las diferentes piezas.";

                // Only this question in the level fills the middle trailing string ('2.1') and
                // leaves the last one empty; the following questions do the opposite.
                questions.Add(new Question("Teniendo en cuenta la siguiente imagen. ¿Cuál de los peones llega antes a la casilla de coronación?", "El peón blanco", "El peón negro", "El peón que mueva primero", "Ninguno de los dos", 3, "", "2.1", ""));
                questions.Add(new Question("¿Cuál de las siguientes diagonales es más grande?", "La diagonal blanca b1-h7 ", "La diagonal negra d8-h4", "La diagonal blanca a1-h8", "La diagonal negra e1-a5", 1, "", "", "2.2"));
                // A name that tags a single question passes 0 rather than 1; every other
                // one-question name in this file follows the same pattern.
                questions[questions.Count - 1].addAchievement("Paciencia Infinita", 0);
                // Worked numbers from the trailing text: 13 light plus 13 dark diagonals give 26,
                // the first option, hence integer 1.
                questions.Add(new Question("¿Cuántas diagonales hay en total?", "26", "16", "6", "36", 1, "En total hay 13 diagonales blancas (7 por un lado y 6 por otra) y 13 negras, lo que da un total de 26 diagonales.", "", "2.3"));
                questions.Add(new Question("¿Cuántos movimientos necesita un peón en su posición inicial para llegar a coronar si no puede ser capturado ? ", "3", "4", "5", "6", 3, "", "", "2.4"));
                // The trailing text says the knight reaches 8 squares from d4, so integer 3 points
                // at 'd4'.
                questions.Add(new Question("¿En cúal de las siguientes posiciones el caballo tiene mayor capacidad de movimiento?", "b2", "b8", "d4", "h1", 3, "El caballo desde d4 puede ir a 8 cuadros lo que da su máximo potencial de movimiento", "", "2.5"));
                questions.Add(new Question("¿En cúal de las siguientes posiciones el alfil tiene mayor capacidad de movimiento?", "c1", "c5", "g7", "h1", 2, "El alfil desde  en c5 puede ir a 11 cuadros", "", "2.6"));
                // The fourth option 'Todas son correctas' is chosen because the trailing text
                // gives the rook 14 squares from any square.
                questions.Add(new Question("¿En cúal de las siguientes posiciones la torre tiene mayor capacidad de movimiento?", "a1", "b7", "c3", "Todas son correctas", 4, "La torre controla 14 cuadros desde cualquier posición del tablero", "", "2.7"));
                questions.Add(new Question("¿En cúal de las siguientes posiciones la dama tiene mayor capacidad de movimiento?", "c3", "d5", "f1", "g6", 2, "La dama desde d5 controla un total de 27 casillas que es su máxima capacidad de movimiento", "", "2.8"));
                questions.Add(new Question("¿En cúal de las siguientes posiciones el rey tiene mayor capacidad de movimiento?", "a4", "b1", "d4", "h1", 3, "El rey desde d4 controla un total de 8 casillas que es su máxima capacidad de movimiento", "", "2.9"));
                // The last two questions of the level pass no keys at all; they only set text
                // fields.
                questions.Add(new Question("Las piezas tienen mayor capacidad de movimiento:", "En la columna a", "En la columna h", "En el centro del tablero", "En la fila 2", 3, "Las piezas tienen mayor capacidad de movimiento en el centro del tablero siempre y cuando puedan moverse en libertad", "", ""));
                questions.Add(new Question("Tener el control del centro es importante ya que:", "Las piezas en el centro tienen mayor capacidad de movimiento", "Las piezas en el centro pueden desplazarse rápidamente a ambos flancos del tablero", "Porque se coordinan mejor", "Todas las respuestas son correctas", 4, "", "", ""));
            }

            else if (number == 3)
            {
                // Level 3 content: covering and non-attacking placement puzzles, keyed 3.1 to
                // 3.14.
                name = "Imaginación y creatividad";
                explanation = "En este nivel tendrás que resolver diferentes problemas relacionado con la geometría y el cálculo numérico. Tómate el tiempo que necesites, algunos problemas son todo un desafío.";

                // Worked number from the trailing text: 64 squares / 2 squares per pawn = 32, the
                // second option, so integer 2.
                questions.Add(new Question("Suponiendo que podemos poner los peones en cualquier casilla del tablero ¿cuantos peones hacen falta para cubrir todas las casillas del tablero sin que ninguno de ellos se amenaze mutuamente?", "40", "32", "64", "46", 2, "Si un peón puede amenazar 2 cuadros, es tan fácil como dividir el número de casillas totales de tablero por el número de cuadros amenazados = 64/2 = 32 peones", "", "3.1"));
                questions.Add(new Question("¿Cuantos caballos podemos poner en un tablero si están limitados a dominar solamente 2 casillas y no se pueden amenazar entre ellos?", "10", "4", "12", "14", 2, "", "", "3.2"));
                // Paladín real tags six consecutive questions, from 3.2 to 3.7, and each call
                // passes 6.
                questions[questions.Count - 1].addAchievement("Paladín real", 6);

                questions.Add(new Question("¿Y si están limitados a dominar 3 casillas?", "4", "6", "8", "10", 3, "", "", "3.3"));
                questions[questions.Count - 1].addAchievement("Paladín real", 6);

                questions.Add(new Question("¿Cuantos caballos podemos poner en un tablero si están limitados a dominar 4 casillas y no se pueden amenazar entre ellos?", "4", "6", "8", "10", 1, "", "", "3.4"));
                questions[questions.Count - 1].addAchievement("Paladín real", 6);

                questions.Add(new Question("¿Y si están limitados a dominar 6 casillas?", "4", "6", "8", "10", 3, "", "", "3.5"));
                questions[questions.Count - 1].addAchievement("Paladín real", 6);

                questions.Add(new Question("¿Y si son 8 casillas?", "4", "6", "8", "10", 1, "", "", "3.6"));
                questions[questions.Count - 1].addAchievement("Paladín real", 6);

                questions.Add(new Question("¿Cuántos caballos se necesitan para tener el control de todas las casillas del tablero?", "16", "20", "32", "24", 2, "", "", "3.7"));
                // Two achievements on one question: both calls read Count - 1 before any further
                // Add, so both land on this question. Domador de Caballos appears only here and
                // passes 0, and this is the sixth and last Paladín real tag.
                questions[questions.Count - 1].addAchievement("Domador de Caballos", 0);
                questions[questions.Count - 1].addAchievement("Paladín real", 6);

                questions.Add(new Question("¿Cuántos alfiles de casillas negras podemos poner en un tablero de manera que ninguno de ellos se amenaze mutuamente?", "7", "8", "10", "12", 1, "", "", "3.8"));

                questions.Add(new Question("¿Cuántos alfiles necesitamos para dominar todas las casillas del tablero?", "10", "12", "14", "16", 3, "", "", "3.9"));

                // Fills both trailing keys, '3.10' in the middle slot and '3.10.1' in the last,
                // the pattern most of level 4 uses.
                questions.Add(new Question("Observa la siguiente imagen. Los alfiles en la primera fila dominan casi todas las casillas del tablero. ¿Cuantos caballos necesitamos como mínimo para cubrir las casillas que nos faltan?", "4", "5", "6", "7", 1, "", "3.10", "3.10.1"));

                // Only three options are filled and the fourth is an empty string. The trailing
                // text gives the knights 27 squares, one more than the bishop pair, which matches
                // option 2 and integer 2.
                questions.Add(new Question("Comparemos dos posiciones. Por un lado un par de alfiles en las casillas e4-e5 y por otro lado cuatro caballos en las casillas d4-e4-d5-e5. ¿Que posición controla más casillas? ", "Los alfiles dominan más casillas", "Los caballos dominan más casillas", "¡Ambas posiciones dominan las misma cantidad de casillas!", "", 2, "Los caballos en el centro dominan un total de 27 casillas, ¡solo 1 más que la pareja de alfiles en e4-e5!", "3.11", ""));

                // Yes/no question: options three and four are empty strings and the integer is 1.
                questions.Add(new Question("Queremos colocar 8 damas en el tablero de manera que todas las casillas queden cubiertas pero ninguna de ellas puede estar en la misma columna, fila o diagonal. ¿Es esto posible?", "Si es posible", "No es posible", "", "", 1, "", "", "3.12"));

                questions.Add(new Question("¿Cúal es el mínimo de damas necesarias para controlar todas las casillas del tablero sin que ninguna de ellas se amenace mútuamente?", "4 damas", "5 damas", " 6 damas", "7 damas", 2, "", "", "3.13"));

                questions.Add(new Question("¿Cuántos reyes necesitamos si queremos controlar todas las casillas del tablero sin que ninguno de ellos se amenace mútuamente?", "6 reyes", "9 reyes", " 10 reyes", "11 reyes", 2, "", "", "3.14"));
            }

            else if (number == 4)
            {
                // Level 4 content: shortest-route and tour puzzles, mostly with a middle key and a
                // last key ending in '.1'.
                name = "Recorriendo el tablero";
                explanation = "En este nivel tendrás que encontrar caminos y recorridos para que las piezas puedan llegar a ciertos objetivos o evitar ciertos obstáculos.";

                // First of five bishop-route questions tagged Canciller Real; each of the five
                // calls passes 5.
                questions.Add(new Question("Observa la siguiente imagen. El alfil ha de llegar al cuadro verde y no puede pasar por los cuadros rojos. ¿Cuántos movimientos necesita hacer?", "4", "5", "6", "7", 1, "", "4.1", "4.1.1"));
                questions[questions.Count - 1].addAchievement("Canciller Real", 5);

                questions.Add(new Question("Observa la siguiente imagen. El alfil ha de llegar al cuadro verde y no puede pasar por los cuadros rojos. ¿Cuántos movimientos necesita hacer?", "6", "7", "8", "9", 2, "", "4.2", "4.2.1"));
                questions[questions.Count - 1].addAchievement("Canciller Real", 5);

                // Worked numbers from the trailing text: the g1 bishop needs 4 moves against 5 for
                // a1, so integer 2 picks 'El alfil de g1'.
                questions.Add(new Question("Observa la siguiente imagen. Los alfiles han de llegar al cuadro verde y no pueden pasar por los cuadros rojos. ¿Que alfil es más rápido?", "El alfil de a1", "El alfil de g1", "Ambos son igual de rápidos", "", 2, "El alfil de g1 necesita 4 movimientos mientras que el alfil de a1 necesita 5", "4.3", "4.3.1"));
                questions[questions.Count - 1].addAchievement("Canciller Real", 5);

                questions.Add(new Question("Observa la siguiente imagen. Los alfiles han de llegar al cuadro verde y no pueden pasar por los cuadros rojos. ¿Que alfil es más rápido?", "El alfil de a1", "El alfil de h1", "Ambos son igual de rápidos", "", 2, "El alfil de h1 necesita 4 movimientos mientras que al alfil de a1 necesita 5", "4.4", "4.4.1"));
                questions[questions.Count - 1].addAchievement("Canciller Real", 5);

                questions.Add(new Question("Observa la siguiente imagen. Los alfiles han de llegar al cuadro verde y no pueden pasar por los cuadros rojos. ¿Que alfil es más rápido?", "El alfil de a1", "El alfil de h1", "Ambos son igual de rápidos", "", 2, "El alfil de h1 necesita 7 movimientos mientras que al alfil de a1 necesita 9", "4.5", "4.5.1"));
                questions[questions.Count - 1].addAchievement("Canciller Real", 5);

                questions.Add(new Question("Observa la siguiente imagen. El caballo ha de llegar al cuadro verde en el menor tiempo posible. ¿Cuántos movimientos necesita hacer?", "4", "5", "6", "7", 2, "", "4.6", "4.6.1"));
                // Caballo de Atila tags ten consecutive knight questions, from 4.6 to 4.15, and
                // each call passes 10.
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                // Follow-up that reuses the previous question's middle key '4.6' with its own last
                // key '4.7'; it refers back to that problem, so the two must stay adjacent and in
                // this order.
                questions.Add(new Question("En el problema anterior el caballo tienen varios caminos para llegar a la casilla h8 desde h1 en el menor tiempo posible. ¿Cuántas soluciones hay?", "1-5", "5-10", "10-15", "15-20", 3, "¡El caballo tiene 11 recorridos distintos!", "4.6", "4.7"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                questions.Add(new Question("Observa la siguiente imagen. El caballo ha de llegar al cuadro verde en el menor tiempo posible. ¿Cuántos movimientos necesita hacer?", "4", "5", "6", "7", 3, "", "4.8", "4.8.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                // Same reuse as above: the middle key '4.8' comes from the preceding question, and
                // the answer range 30-40 matches the trailing text's 'más de 30'.
                questions.Add(new Question("En el problema anterior el caballo tiene varias caminos para llegar a la casilla a8 desde h1 en el menor tiempo posible. ¿Cuántas soluciones hay?:", "10-20", "20-30", "30-40", "40-50", 3, "¡El caballo tiene más de 30 recorridos distintos!", "4.8", "4.9"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                questions.Add(new Question("Observa la siguiente imagen. El caballo ha de llegar al cuadro verde y no puede pisar los cuadros rojos. ¿Cuántos movimientos necesita hacer?", "6", "7", "8", "9", 1, "", "4.10", "4.10.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                questions.Add(new Question("Observa la siguiente imagen. El caballo ha de llegar al cuadro verde y no puede pisar los cuadros rojos. ¿Cuántos movimientos necesita hacer?", "5", "6", "7", "8", 1, "", "4.11", "4.11.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                // The fourth option is an impossibility choice rather than a number, but the
                // integer 2 still selects '10'.
                questions.Add(new Question("Observa la siguiente imagen. El caballo ha de llegar al cuadro verde y volver a su posición inicial sin pisar dos veces la misma casilla. ¿Cuántos movimientos necesita hacer?", "8", "10", "12", "¡Es imposible hacer eso!", 2, "", "4.12", "4.12.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                questions.Add(new Question("Observa la siguiente imagen. El caballo ha de llegar al cuadro verde y volver a su posición inicial sin pisar dos veces la misma casilla. ¿Cuántos movimientos necesita hacer?", "6", "8", "10", "¡Es imposible hacer eso!", 2, "", "4.13", "4.13.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                questions.Add(new Question("Observa la siguiente imagen. Los caballos han de llegar al cuadro verde y no pueden pisar los cuadros rojos. ¿Que caballo es más rápido?", "El caballo de a1", "El caballo de h1", "Ambos son igual de rápidos", "", 2, "El caballo de h1 necesita 5 movimientos mientras que el caballo de a1 necesita 6", "4.14", "4.14.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                // Unlike the question above, the trailing text gives a1 the shorter route (5
                // against 6), so the integer flips to 1.
                questions.Add(new Question("Observa la siguiente imagen. Los caballos han de llegar al cuadro verde y no pueden pisar los cuadros rojos. ¿Que caballo es más rápido?", "El caballo de a1", "El caballo de h1", "Ambos son igual de rápidos", "", 1, "El caballo de h1 necesita 6 movimientos mientras que el caballo de a1 necesita 5", "4.15", "4.15.1"));
                questions[questions.Count - 1].addAchievement("Caballo de Atila", 10);

                // From here to the end of the level, the rook, queen and king questions carry no
                // achievement tag.
                questions.Add(new Question("Observa la siguiente imagen. ¿Cuantos movimientos necesita la Torre para recorrer todas las casillas del tablero?", "14 movimientos", "15 movimientos", "16 movimientos", "17 movimientos", 2, "", "4.16", "4.16.1"));

                // Shares the middle key '4.16' with the previous question and adds its own last
                // key, so it relies on the same preceding setup.
                questions.Add(new Question("Observa la siguiente imagen. ¿Cuantos movimientos necesita la Torre para recorrer todas las casillas del tablero y volver a su posición inicial?", "14 movimientos", "15 movimientos", "16 movimientos", "17 movimientos", 3, "", "4.16", "4.17"));

                questions.Add(new Question("Observa la siguiente imagen. Las torres han de llegar al cuadro verde y no pueden pasar por los cuadros rojos. ¿Que torre es más rápida?", "La torre de a1", "La torre de h1", "Ambas tardan el mismo tiempo", "", 3, "", "4.18", "4.18.1"));

                // The trailing text's 14 moves match the third option and integer 3.
                questions.Add(new Question("Observa la siguiente imagen. ¿Cuantos movimientos necesita la Dama para recorrer todas las casillas del tablero sin pasar dos veces por una misma casilla?", "12", "13", "14", "15", 3, "Gracias a que la Dama puede mover por las diagonales puede recorrer todas las casillas en un tiempo menos que la Torre (es decir 14 movimientos)", "4.19", "4.19.1"));

                // Two-option yes/no with only a middle key '4.20' and no last key.
                questions.Add(new Question("Observa la siguiente imagen. El rey blanco tiene que llegar a la casilla verde pero en el centro del tablero hay dos guardianes que quieren evitarlo a toda costa. ¿Puede el rey lograr el objetivo?", "Es posible", "No es posible", "", "", 1, "Dos caballos no son suficientes para impedir que el rey llegue a la casilla a8 ya que si un caballo se mueve el otro siempre quedará bajo el ataque del rey blanco", "4.20", ""));

                // Same layout as the previous question, but this time both keys are filled and the
                // integer 2 selects 'No es posible'.
                questions.Add(new Question("Observa la siguiente imagen. El rey blanco tiene que llegar a la casilla verde pero en el centro del tablero hay dos guardianes que quieren evitarlo a toda costa. ¿Puede el rey lograr el objetivo?", "Es posible", "No es posible", "", "", 2, "A diferencia del ejemplo anterior, el alfil y el caballo pueden hacer una barrera que evita que el rey pueda alcanzar el objetivo", "4.21", "4.21.1"));
            }

            else if (number == 5)
            {
                // Level 5 content: sequence-memory questions where every option is a string of
                // short codes.
                name = "Mejorando la memoria";
                explanation = "En este nivel tendrás que memorizar secuencias de piezas, posiciones, partidas, etc. Un reto para valientes.";

                // The middle string here is a semicolon-separated list whose token count equals
                // the number of dash-separated codes in each option, four in this case. The lists
                // grow up to nine tokens by the end of the level.
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pn-pn-pb-CN", "pn-pn-pb-CB", "pn-pb-pb-CN", "pn-pn-pb-pn", 1, "", "BP;BP;WP;BKN", "5.1"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-pn-pb-CB", "pb-pn-pb-CN", "pb-pb-pb-CN", "pb-pn-pb-pn", 1, "", "WP;BP;WP;WKN", "5.2"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "AN-AB-CN-CN-pb", "AN-AB-CB-CB-pb", "AN-AB-CB-CN-pb", "AN-AB-CN-CN-pb", 3, "", "BB;WB;WKN;BKN;WP", "5.3"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-AN-CN-AN-pb", "pb-AB-CN-AN-pb", "pb-AB-CN-AB-pb", "pb-AB-CB-AB-pb", 2, "", "WP;WB;BKN;BB;WP", "5.4"));
                // These options separate codes with semicolons instead of dashes, yet the count of
                // six still matches the six tokens in the middle string.
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pn;AB;AN;CN;CN;TB", "pn;AB;AB;CB;CB;TN", "pn;AB;AN;CB;pb;TB", "pn;AB;AN;CB;CN;TB", 4, "", "BP;WB;BB;WKN;BKN;WT", "5.5"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-AB-AN-CN-pn-TB", "pb-AN-AB-CB-CB-TB", "pb-AN-AB-CN-pn-TB", "pb-AN-AB-CN-CB-TB", 4, "", "WP;BB;WB;BKN;WKN;WT", "5.6"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-AN-AB-TN-pn-AN", "pb-AN-AB-TN-pb-AN", "pb-AN-AN-TN-pb-AN", "pb-AB-AB-TN-pb-AN", 2, "", "WP;BB;WB;BT;WP;BB", "5.7"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "TB-TN-CB-pn-AN-AB-pb", "TB-TN-CN-pn-AN-AB-pb", "TB-TN-CB-pn-AB-AB-pb", "TB-TN-CB-pn-AB-AN-pb", 3, "", "WT;BT;WKN;BP;WB;WB;WP", "5.8"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-pb-pn-AB-TN-AN-TB", "pb-pn-pn-AB-TB-AN-TB", "pb-pn-pn-AB-TN-AB-TB", "pb-pn-pn-AN-TN-AB-TB", 3, "", "WP;BP;BP;WB;BT;WB;WT", "5.9"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-AN-TB-TN-pn-AB-CN-DN", "pb-AN-TB-TN-pn-AN-CN-DN", "pb-AN-TB-TB-pn-AB-CN-DN", "pb-AN-TN-TN-pn-AB-CN-DN", 1, "", "WP;BB;WT;BT;BP;WB;BKN;BQ", "5.10"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pn-AB-AB-pn-TN-pn-DN-CB", "pn-AB-AB-pb-TN-pb-DB-CB", "pN-AB-AB-pn-TB-pn-DB-CB", "pn-AB-AB-pb-TN-pn-DB-CB", 4, "", "BP;WB;WB;WP;BT;BP;WQ;WKN", "5.11"));
                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "pb-AN-TN-DN-RN-AB-CN-pb-DB", "pb-AN-TB-DN-RN-AB-CN-pb-DB", "pb-AN-TB-DN-RN-AB-CN-pn-DB", "pb-AN-TB-DN-RN-AB-CB-pb-DB", 2, "", "WP;BB;WT;BQ;BK;WB;BKN;WP;WQ", "5.12"));
                // Two names on one question: Memoria de Elefante appears only here and passes 0,
                // while Superdotado tags this question and the next one and passes 2.
                questions[questions.Count - 1].addAchievement("Memoria de Elefante", 0);
                questions[questions.Count - 1].addAchievement("Superdotado", 2);

                questions.Add(new Question("Observa la secuencia de imágenes y elige la opción correcta", "TB-AN-AB-pb-pn-TB-DN-RB-CN", "TB-AN-AN-pn-pb-TB-DN-RB-CN", "TB-AN-AN-pb-pn-TB-DN-RB-CN", "TB-AN-AN-pb-pb-TB-DN-RB-CN", 3, "", "WT;BB;BB;WP;BP;WT;BQ;WK;BKN", "5.13"));
                questions[questions.Count - 1].addAchievement("Superdotado", 2);
            }

            else if (number == 6)
            {
                // Level 6 content: square-recall questions, each tagged Alien.
                name = "Mejorando la memoria espacial";
                explanation = "En este nivel tendrás que memorizar la ubicación de las piezas en un breve período de tiempo.";

                // Every question in this level passes a middle string formed from its own last key
                // plus ';Transparent', so the two keys stay paired. The keys continue the 5.x
                // numbering, from 5.14 to 5.23.
                questions.Add(new Question("¿Que pieza había en la casilla b2 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 4, "", "5.14;Transparent", "5.14"));
                // Alien tags all ten questions of this level, and each call passes 10.
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla c6 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 1, "", "5.15;Transparent", "5.15"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla g8 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 2, "", "5.16;Transparent", "5.16"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla a3 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 4, "", "5.17;Transparent", "5.17"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                // The third option changes to a rook here (and to a queen at c7), so each integer
                // must be checked against that question's own options rather than against a shared
                // list.
                questions.Add(new Question("¿Que pieza había en la casilla b8 ?", "Un peón", "Un caballo", "Una torre", "No había ninguna pieza", 4, "", "5.18;Transparent", "5.18"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla h6 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 3, "", "5.19;Transparent", "5.19"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla e8 ?", "Un peón", "Un caballo", "Una torre", "No había ninguna pieza", 3, "", "5.20;Transparent", "5.20"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla d6 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 1, "", "5.21;Transparent", "5.21"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla d3 ?", "Un peón", "Un caballo", "Un alfil", "No había ninguna pieza", 3, "", "5.22;Transparent", "5.22"));
                questions[questions.Count - 1].addAchievement("Alien", 10);

                questions.Add(new Question("¿Que pieza había en la casilla c7 ?", "Un peón", "Un caballo", "Una Dama", "No había ninguna pieza", 3, "", "5.23;Transparent", "5.23"));
                questions[questions.Count - 1].addAchievement("Alien", 10);
            }
            else if (number == 7)
            {
                // Level 7 content: counting squares, rectangles and triangles on the board, keyed
                // 7.x by question position.
                name = "Geometría en el tablero";
                explanation = "En este nivel tendrás que resolver diferentes problemas relacionado con la geometría y el cálculo numérico.";

                questions.Add(new Question("¿Cuántos cuadrados hay en un tablero de ajedrez si su base son 4 casillas?", "4", "6", "8", "10", 1, "", "", "7.1"));
                // Aprendiz de Matemático tags the first three questions, and each call passes 3.
                questions[questions.Count - 1].addAchievement("Aprendiz de Matemático", 3);

                questions.Add(new Question("¿Cuántos cuadrados hay en un tablero de ajedrez si su base son 2 casillas?", "12", "14", "16", "18", 3, "", "", "7.2"));
                questions[questions.Count - 1].addAchievement("Aprendiz de Matemático", 3);

                questions.Add(new Question("Hemos decidido hacer el máximo de cuadrados 3x3 (sin que estos puedan tocarse) y una vez hecho nos quedan casillas libres ¿Cuántas son?", "22", "24", "26", "28", 4, "", "", "7.3"));
                questions[questions.Count - 1].addAchievement("Aprendiz de Matemático", 3);

                // Passes no key at all; the next question's key is '7.5', the fifth position, so
                // keys follow position rather than a running count.
                questions.Add(new Question("Si queremos crear el rectángulo más pequeño en un tablero de ajedrez ¿cúal sería su medida?", "3x2", "4x2", "2x3", "1x2", 1, "", "", ""));

                questions.Add(new Question("Tomando la medida de un rectángulo 3x2, ¿Cuántos rectángulos caben en un tablero?", "8", "10", "12", "14", 2, "", "", "7.5"));

                // Depends on the 3x2 rectangle question just before it and must stay right after
                // it.
                questions.Add(new Question("Siguiendo la pregunta anterior, cuántas casillas quedan libres?", "2", "4", "6", "8", 2, "", "", "7.6"));

                // The fourth option, an impossibility answer, is the one chosen, with integer 4.
                questions.Add(new Question("Queremos ocupar todas las casillas del tablero con triángulos equiláteros del mismo tamaño (los tres lados tienen la misma longitud) pero no queremos que ninguno de ellos comparta casillas con otros triángulos. ¿Cuántos triángulos hacen falta?", "4", "6", "8", "No es posible hacerlo", 4, "", "", "7.7"));

                questions.Add(new Question("Hemos decidido hacer dos triángulos equiláteros del mismo tamaño, cuya base es el total de la primera fila de cada jugador. ¿Sabrías decir cuántas casillas quedan libres del dominio de ambos triángulos?", "20", "22", "24", "26", 3, "", "", "7.8"));
                // Licenciado en Matemáticas tags this question and the next two, and each of the
                // three calls passes 3.
                questions[questions.Count - 1].addAchievement("Licenciado en Matemáticas", 3);

                questions.Add(new Question("Hemos logrado ocupar todas las casillas del tablero mediante cuatro triángulos equiláteros de diferente tamaño, la base del primero y el segundo son 7 casillas y la del tercero 8. ¿Sabrías decir cuál es la base del 4 triángulo?", "6 casillas", "7 casillas", "8 casillas", "No es posible hacerlo", 1, "", "", "7.9"));
                questions[questions.Count - 1].addAchievement("Licenciado en Matemáticas", 3);

                questions.Add(new Question("Esta vez hemos logrado ocupar el tablero mediante triángulos equiláteros del mismo tamaño, cuya base son 4 casillas. ¿Cuántos triángulos se pueden poner como máximo sin que estos compartan casillas?", "4", "5", "6", "7", 2, "", "", "7.10"));
                questions[questions.Count - 1].addAchievement("Licenciado en Matemáticas", 3);

                // Worked numbers from the trailing text: 9 + 25 = 34, the third option, so integer
                // 3. Pitágoras tags only this question and passes 0.
                questions.Add(new Question("Somos amantes del teorema de Pitágoras, así que hemos decidido representarlo dentro de un tablero de ajedrez. Queremos demostrar que efectivamente, en todo triángulo rectángulo el cuadrado de la hipotenusa es igual a la suma de los cuadrados de los catetos. Dicha fórmula es conocida como a2+b2 = c2. Utilizando el tablero de ajedrez para representar este teorema, ¿a cuanto equivale c2?", "30", "32", "34", "36", 3, "9+25 = 34", "", "7.11"));
                questions[questions.Count - 1].addAchievement("Pitágoras", 0);
            }
        }
    }
}
