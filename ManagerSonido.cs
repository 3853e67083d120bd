//los sonidos de la tienda y de los trofeos son los del menu principal: ManagerSonidoA0
public class ManagerSonido : ManagerSonidoA0 {}
