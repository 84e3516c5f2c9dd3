-- Default data store of PortalCorredores (SQLite): tables as the generated cursors name them.
-- Booleans are INTEGER 0/1, dates TEXT 'yyyy-MM-dd HH:mm:ss.fff', NULL for an empty date.
-- Sample brokers (PCCorredorId: state in the other systems' Corredor table, see SOF.sql and SC3.sql)
--   1 = active in SOF and in SC3 (the happy path)
--   2 = active in SOF, absent from SC3 (it has a saved creation record with contact e-mail and ticket)
--   3 = absent from SOF (to be created there from the page), active in SC3
--   4 = present but inactive (CorredorActivo 0) in SOF and in SC3

CREATE TABLE PCCorredor (
   PCCorredorId INTEGER NOT NULL PRIMARY KEY,
   CorredorCodIdentificador VARCHAR(20),
   CorredorNombreCompleto VARCHAR(100),
   CorredorCodigo VARCHAR(20),
   CorredorVigenciaDesde TEXT,
   CorredorVigenciaHasta TEXT,
   CorredorActivo INTEGER,
   CorredorFechaHoraRegistro TEXT,
   CorredorCantidadAcceso INTEGER,
   CorredorUltimoAcceso TEXT,
   CorredorAceptacionConvenio INTEGER,
   CorredorFechaAceptacionConvenio TEXT,
   CorredorOtrosSistemas TEXT,
   CorredorToken VARCHAR(400),
   CorredorFechaEnvioBienvenida TEXT,
   CorredorEnvioBienvenida INTEGER,
   CorredorCorreoContacto VARCHAR(100),
   CorredorTipo VARCHAR(10)
);

CREATE TABLE PCCreacionCorredor (
   CrearCorredorId INTEGER NOT NULL PRIMARY KEY,
   CreacionCorredorFecha TEXT,
   CreacionCorredorCorreo VARCHAR(50),
   CreacionCorredorManual INTEGER,
   CreacionCorredorTicketId INTEGER
);

CREATE TABLE PCCreacionCorredorSistema (
   CrearCorredorId INTEGER NOT NULL,
   CreacionCorredorSistemaId INTEGER NOT NULL,
   CreacionCorredorSistemaNombre VARCHAR(3),
   CreacionCorredorSistemaExiste INTEGER,
   CreacionCorredorSistemaCreacion INTEGER,
   CreacionCorredorSistemaFechaCreacion TEXT,
   PRIMARY KEY (CrearCorredorId, CreacionCorredorSistemaId)
);

CREATE TABLE PCCreacionCorredorDocumento (
   CrearCorredorId INTEGER NOT NULL,
   CreacionCorredorDocumentoId INTEGER NOT NULL,
   CreacionCorredorDocumentoTipo VARCHAR(10),
   CreacionCorredorDocumentoRuta VARCHAR(100),
   CreacionCorredorDocumentoS3 INTEGER,
   PRIMARY KEY (CrearCorredorId, CreacionCorredorDocumentoId)
);

CREATE TABLE Parametro (
   ParametroGrupo VARCHAR(40) NOT NULL,
   ParametroClave VARCHAR(40) NOT NULL,
   ParametroValor VARCHAR(2000),
   PRIMARY KEY (ParametroGrupo, ParametroClave)
);

INSERT INTO PCCorredor (PCCorredorId, CorredorCodIdentificador, CorredorNombreCompleto, CorredorCodigo, CorredorVigenciaDesde, CorredorVigenciaHasta, CorredorActivo, CorredorFechaHoraRegistro, CorredorCantidadAcceso, CorredorUltimoAcceso, CorredorAceptacionConvenio, CorredorFechaAceptacionConvenio, CorredorOtrosSistemas, CorredorToken, CorredorFechaEnvioBienvenida, CorredorEnvioBienvenida, CorredorCorreoContacto, CorredorTipo)
VALUES (1, '76123456-7', 'Corredora de Seguros Los Andes Ltda.', 'C0001', '2023-01-02 00:00:00.000', '2026-12-31 00:00:00.000', 1, '2024-03-01 09:15:00.000', 0, NULL, 0, NULL, NULL, NULL, NULL, 0, 'contacto@losandes.example', 'PJ');
INSERT INTO PCCorredor (PCCorredorId, CorredorCodIdentificador, CorredorNombreCompleto, CorredorCodigo, CorredorVigenciaDesde, CorredorVigenciaHasta, CorredorActivo, CorredorFechaHoraRegistro, CorredorCantidadAcceso, CorredorUltimoAcceso, CorredorAceptacionConvenio, CorredorFechaAceptacionConvenio, CorredorOtrosSistemas, CorredorToken, CorredorFechaEnvioBienvenida, CorredorEnvioBienvenida, CorredorCorreoContacto, CorredorTipo)
VALUES (2, '76234567-8', 'Pacifico Corredores de Seguros SpA', 'C0002', '2022-06-15 00:00:00.000', '2026-06-14 00:00:00.000', 1, '2024-03-04 11:30:00.000', 0, NULL, 0, NULL, NULL, NULL, NULL, 0, 'seguros@pacifico.example', 'PJ');
INSERT INTO PCCorredor (PCCorredorId, CorredorCodIdentificador, CorredorNombreCompleto, CorredorCodigo, CorredorVigenciaDesde, CorredorVigenciaHasta, CorredorActivo, CorredorFechaHoraRegistro, CorredorCantidadAcceso, CorredorUltimoAcceso, CorredorAceptacionConvenio, CorredorFechaAceptacionConvenio, CorredorOtrosSistemas, CorredorToken, CorredorFechaEnvioBienvenida, CorredorEnvioBienvenida, CorredorCorreoContacto, CorredorTipo)
VALUES (3, '76345678-9', 'Austral Asesores en Seguros Ltda.', 'C0003', '2024-01-10 00:00:00.000', '2027-01-09 00:00:00.000', 1, '2024-03-05 16:45:00.000', 0, NULL, 0, NULL, NULL, NULL, NULL, 0, 'contacto@austral.example', 'PJ');
INSERT INTO PCCorredor (PCCorredorId, CorredorCodIdentificador, CorredorNombreCompleto, CorredorCodigo, CorredorVigenciaDesde, CorredorVigenciaHasta, CorredorActivo, CorredorFechaHoraRegistro, CorredorCantidadAcceso, CorredorUltimoAcceso, CorredorAceptacionConvenio, CorredorFechaAceptacionConvenio, CorredorOtrosSistemas, CorredorToken, CorredorFechaEnvioBienvenida, CorredorEnvioBienvenida, CorredorCorreoContacto, CorredorTipo)
VALUES (4, '12345678-5', 'Maria Soto Fuentes', 'C0004', '2019-05-20 00:00:00.000', '2023-05-19 00:00:00.000', 1, '2024-03-06 10:00:00.000', 0, NULL, 0, NULL, NULL, NULL, NULL, 0, 'msoto@correo.example', 'PN');

INSERT INTO PCCreacionCorredor (CrearCorredorId, CreacionCorredorFecha, CreacionCorredorCorreo, CreacionCorredorManual, CreacionCorredorTicketId)
VALUES (2, '2024-03-04 12:00:00.000', 'seguros@pacifico.example', 0, 1002);

INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('S3_PortalCorredores', 'carpeta_portal', 'portal-corredores');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('S3_PortalCorredores', 'AccessKeyId', 'sample');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('S3_PortalCorredores', 'SecretAccessKey', 'sample');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'URL_ACTIVAR_CUENTA', 'http://127.0.0.1:18480/activarcuenta.aspx?%1');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'CORREO_BIENVENIDA', 'Estimado corredor: le damos la bienvenida al Portal Corredores. Para activar su cuenta ingrese al siguiente enlace: %1 . Adjuntamos el manual del portal. Saludos cordiales, equipo Portal Corredores.');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'CorreoDesde', 'portal@brokerportal.example');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'PasswordCorreoFrom', 'portal-secret');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'Host', '127.0.0.1');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'Port', '18425');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'Timeout', '30');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'Authentication', '1');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('RECUPERAR_CONTRASEÑA', 'Secure', '0');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('OTRS', 'TicketGetUserLogin', 'jdoe');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('OTRS', 'TicketGetPassword', 'PASSWORD_PLACEHOLDER');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('OTRS', 'TicketUpdateUserLogin', 'USER_PLACEHOLDER');
INSERT INTO Parametro (ParametroGrupo, ParametroClave, ParametroValor) VALUES ('OTRS', 'TicketUpdatePassword', 'PASSWORD_PLACEHOLDER');
